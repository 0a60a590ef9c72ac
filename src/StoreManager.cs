/*
 * Switches the store to its gold tab, hiding the silver one, and exposes the last awakened
 * instance statically.
 */
using UnityEngine;

public class StoreManager : MonoBehaviour
{
    public static StoreManager instance = null;

    public GameObject GoldStoreTab;
    public GameObject SilverStoreTab;

    private void Awake()
    {
        instance = this;
    }

    public void GoldSelection()
    {
        GoldStoreTab.SetActive(true);
        SilverStoreTab.SetActive(false);
    }
}
