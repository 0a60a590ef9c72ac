/*
 * Holds a weapon's GunFire particle system reference, assigned in Unity's Inspector.
 */
using UnityEngine;

public class WeaponFiringAttributes : MonoBehaviour
{
    public ParticleSystem GunFire;
}
