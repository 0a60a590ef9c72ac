using UnityEngine;

public class ShopData
{
    /// <summary>
    /// Cash is silver ("ch" in the match fees), Gold is gold ("gd").
    /// </summary>
    public enum CurrencyType
    {
        Cash,
        Gold
    }

    public class Item
    {
        public int Price;
        public CurrencyType Currency;
        public bool Owned;
    }

    public class Gun : Item
    {
        public GameObject GunPrefab;
    }

    public class Character : Item
    {
        public GameObject CharacterPrefab;
    }
}
