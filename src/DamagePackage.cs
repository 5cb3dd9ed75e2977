/*
 * Pairs a damage amount with the GameObject recorded as its owner.
 */
using UnityEngine;

public struct DamagePackage
{
    public int Damage;
    public GameObject Owner;
}
