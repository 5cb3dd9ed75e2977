/// <summary>
/// Lists four AI states: Idle, Patrol, Attacking and TurnPosition.
/// </summary>
public enum AIState
{
Idle,
Patrol,
Attacking,
TurnPosition
}
