/*
 * Fires the gun ShopManager shows by playing its particle system, then hides the shooting button.
 */
using UnityEngine;

public class ShootingManager : MonoBehaviour
{
    public static ShootingManager instance = null;

    private void Awake()
    {
        instance = this;
    }

    public void Shoot()
    {
        ShopManager.instance.activeGunItem.GetComponent<WeaponFiringAttributes>().GunFire.Play();
        UIManager.instance.ShootingButton.SetActive(false);
    }
}
