/// <summary>
/// Sorts targets into three kinds: static, moving or flying.
/// </summary>
public enum TargetBehavior
{
    Static,
    Moving,
    Flying
}
