/*
 * GunsSelection and CharactersSelection choose which list the showroom walks, starting at the item
 * LocalPlayerInventory has selected, and NextItem and PreviousItem wrap through it. Showing an
 * item swaps the on-screen instance for a new copy of its prefab. Every action ends by having
 * UIManager redraw the purchase buttons as selected, owned or priced.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The inventory showroom: browses the guns or the characters, buys and selects them.
/// </summary>
public class ShopManager : MonoBehaviour
{
    public static ShopManager instance = null;

    public List<ShopData.Gun> Guns = new List<ShopData.Gun>();
    public List<ShopData.Character> Characters = new List<ShopData.Character>();
    public bool IsGunShowRoom = false;
    public bool IsCharacterShowRoom = false;
    public GameObject activeGunItem;
    public GameObject activeCharacterItem;

    /// <summary>
    /// Index of the shown item in whichever list ShowRoomItems gives; only Show sets it, and the
    /// other methods read it.
    /// </summary>
    int shownIndex;

    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Gives Characters whenever the gun flag is off, including before either selection.
    /// </summary>
    IReadOnlyList<ShopData.Item> ShowRoomItems => IsGunShowRoom ? Guns : Characters;

    public void GunsSelection()
    {
        IsGunShowRoom = true;
        IsCharacterShowRoom = false;
        // The selected gun must be in Guns: IndexOf gives -1 otherwise, and Show's Guns[-1]
        // throws.
        Show(Guns.IndexOf(LocalPlayerInventory.instance.CurrentSelectedGun));
    }

    public void CharactersSelection()
    {
        IsCharacterShowRoom = true;
        IsGunShowRoom = false;
        Show(Characters.IndexOf(LocalPlayerInventory.instance.CurrentSelectedCharacter));
    }

    public void NextItem()
    {
        // Wraps around: with 2 items, index 1 goes to 0; an empty list divides by zero.
        Show((shownIndex + 1) % ShowRoomItems.Count);
    }

    public void PreviousItem()
    {
        // Count is added first because C#'s % keeps the sign: from 0 with 2 items this gives 1,
        // not -1.
        Show((shownIndex + ShowRoomItems.Count - 1) % ShowRoomItems.Count);
    }

    public void SelectItem()
    {
        ShopData.Item item = ShowRoomItems[shownIndex];
        if (item.Owned)
        {
            if (IsGunShowRoom)
            {
                LocalPlayerInventory.instance.CurrentSelectedGun = (ShopData.Gun)item;
            }
            else
            {
                LocalPlayerInventory.instance.CurrentSelectedCharacter = (ShopData.Character)item;
            }
        }
        UpdateButtons();
    }

    /// <summary>
    /// As with the match fees, a balance equal to the price is enough.
    /// </summary>
    public void Buy()
    {
        ShopData.Item item = ShowRoomItems[shownIndex];
        // With 300 cash and a 300 price the purchase goes through and leaves 0.
        if (LocalPlayerInventory.instance.GetCurrencyBalance(item.Currency) < item.Price)
        {
            if (item.Currency == ShopData.CurrencyType.Cash)
            {
                UIManager.instance.DisplayNotEnoughSilverPopup();
            }
            else
            {
                UIManager.instance.DisplayNotEnoughGoldPopup();
            }
        }
        else
        {
            if (item.Currency == ShopData.CurrencyType.Cash)
            {
                LocalPlayerInventory.instance.Cash -= item.Price;
            }
            else
            {
                LocalPlayerInventory.instance.Gold -= item.Price;
            }
            item.Owned = true;
            UIManager.instance.CurrencyDropAnimation(item.Price, item.Currency);
        }
        UpdateButtons();
    }

    /// <summary>
    /// Shows the selected character and gun again in place of the items browsed.
    /// </summary>
    public void ReturnToCurrentlySelected()
    {
        // Both instances are replaced with fresh copies even when they already show the selected
        // prefabs.
        activeCharacterItem = Replace(activeCharacterItem, LocalPlayerInventory.instance.CurrentSelectedCharacter.CharacterPrefab);
        activeGunItem = Replace(activeGunItem, LocalPlayerInventory.instance.CurrentSelectedGun.GunPrefab);
    }

    void Show(int _index)
    {
        shownIndex = _index;
        if (IsGunShowRoom)
        {
            activeGunItem = Replace(activeGunItem, Guns[_index].GunPrefab);
        }
        else
        {
            activeCharacterItem = Replace(activeCharacterItem, Characters[_index].CharacterPrefab);
        }
        UpdateButtons();
    }

    GameObject Replace(GameObject _shown, GameObject _prefab)
    {
        Destroy(_shown);
        return Instantiate(_prefab);
    }

    void UpdateButtons()
    {
        ShopData.Item item = ShowRoomItems[shownIndex];
        // The item is compared by reference with both selections, which works for either showroom.
        // This check comes first, so a selected item shows Selected even though it is also owned.
        if (item == LocalPlayerInventory.instance.CurrentSelectedGun || item == LocalPlayerInventory.instance.CurrentSelectedCharacter)
        {
            UIManager.instance.UpdateShopPurchaseButtons(UIManager.PurchaseMethod.Selected);
        }
        else if (item.Owned)
        {
            UIManager.instance.UpdateShopPurchaseButtons(UIManager.PurchaseMethod.Purchased);
        }
        else
        {
            // Only the price of the item's own currency is written.
            UIManager.PurchaseMethod method = item.Currency == ShopData.CurrencyType.Cash ? UIManager.PurchaseMethod.Cash : UIManager.PurchaseMethod.Gold;
            UIManager.instance.UpdateShopPurchaseButtons(method, (uint)item.Price, (uint)item.Price);
        }
    }
}
