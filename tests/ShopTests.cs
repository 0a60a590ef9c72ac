/*
 * Checks inventory browsing, buying and selecting in the shop, using the shop's item lists and the
 * local inventory's balances after a run of steps.
 */
using Xunit;

public class ShopTests : SceneTest
{
    static ShopManager Shop => ShopManager.instance;
    static LocalPlayerInventory Inventory => LocalPlayerInventory.instance;

    [Fact]
    public void BrowsingWrapsRoundAndShowsEachItemsButton()
    {
        Steps("DisplayInventory");
        Assert.True(ui.SelectedButton.activeSelf);
        // Going back from the first character wraps round to Bandit, which shows a gold buy button
        // priced 50.
        Steps("Inventory_PreviousButton");
        Assert.Equal("Bandit(Clone)", Shop.activeCharacterItem.name);
        Assert.True(ui.GoldBuyButton.activeSelf);
        Assert.Equal("50", ui.GoldPriceText.text);
        Steps("Inventory_GunsButton", "Inventory_NextButton");
        Assert.True(ui.CashBuyButton.activeSelf && !ui.GoldBuyButton.activeSelf);
        Assert.Equal("300", ui.CashPriceText.text);
        // A second Next wraps back to the Revolver, the gun that is already selected.
        Steps("Inventory_NextButton");
        Assert.Equal("Revolver(Clone)", Shop.activeGunItem.name);
        Assert.True(ui.SelectedButton.activeSelf);
    }

    [Fact]
    public void BuyingWithABalanceEqualToThePriceTakesItOff()
    {
        // A balance exactly equal to the price of 300 is enough and leaves 0.
        Inventory.Cash = 300;
        Steps("DisplayInventory", "Inventory_GunsButton", "Inventory_NextButton", "Inventory_BuyButton");
        Assert.Equal(0, Inventory.Cash);
        Assert.True(Shop.Guns[1].Owned);
        // The cash drop shows the amount spent.
        Assert.Equal("300", ui.SilverCashDrop.GetComponent<UnityEngine.UI.Text>().text);
        Assert.True(ui.SilverCashDrop.activeSelf && ui.SelectButton.activeSelf);
    }

    [Fact]
    public void BuyingWithoutEnoughShowsThePopupOfTheItemsCurrency()
    {
        Steps("DisplayInventory", "Inventory_NextButton", "Inventory_BuyButton");
        Assert.True(ui.NotEnoughGoldPopup.activeSelf);
        // A failed purchase leaves the gold of 20 untouched.
        Assert.Equal(20, Inventory.Gold);
        Assert.False(Shop.Characters[1].Owned);
        // 299 is one short of the 300 price, so the silver popup shows and the balance is
        // unchanged.
        Inventory.Cash = 299;
        Steps("Inventory_GunsButton", "Inventory_NextButton", "Inventory_BuyButton");
        Assert.True(ui.NotEnoughSilverPopup.activeSelf && !ui.NotEnoughGoldPopup.activeSelf);
        Assert.Equal(299, Inventory.Cash);
    }

    [Fact]
    public void SelectingAnOwnedItemShowsItFromThenOn()
    {
        Steps("DisplayInventory", "Inventory_GunsButton", "Inventory_NextButton", "Inventory_SelectButton");
        Assert.Same(Shop.Guns[0], Inventory.CurrentSelectedGun);
        Steps("Inventory_BuyButton", "Inventory_SelectButton");
        Assert.True(ui.SelectedButton.activeSelf);
        Assert.Same(Shop.Guns[1], Inventory.CurrentSelectedGun);
        // Browsing back to the first gun and leaving the inventory shows the selected gun, not the
        // last one browsed.
        Steps("Inventory_PreviousButton", "BackFromInventory");
        Assert.Equal("Shotgun(Clone)", Shop.activeGunItem.name);
    }
}
