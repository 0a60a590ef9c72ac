using UnityEngine;

public class LocalPlayerInventory : MonoBehaviour
{
    public static LocalPlayerInventory instance = null;

    public ShopData.Gun CurrentSelectedGun;
    public ShopData.Character CurrentSelectedCharacter;
    public int Cash;
    public int Gold;

    private void Awake()
    {
        instance = this;
    }

    public int GetCurrencyBalance(ShopData.CurrencyType _type)
    {
        return _type == ShopData.CurrencyType.Cash ? Cash : Gold;
    }

    /// <summary>
    /// Spawns the selected character and gun, hands them to SceneObjectsHolder and to ShopManager as
    /// the items shown, then takes the loading overlay down.
    /// </summary>
    public void InitSelectedCharacterGunOnLaunch()
    {
        GameObject character = Instantiate(CurrentSelectedCharacter.CharacterPrefab);
        GameObject gun = Instantiate(CurrentSelectedGun.GunPrefab);
        SceneObjectsHolder.instance.Character = character;
        SceneObjectsHolder.instance.Gun = gun;
        ShopManager.instance.activeCharacterItem = character;
        ShopManager.instance.activeGunItem = gun;
        UIManager.instance.Loading.SetActive(false);
    }
}
