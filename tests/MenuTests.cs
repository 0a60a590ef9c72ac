/*
 * Checks the main menu's panels, camera moves, duel flow, links, currency animation, VS screen
 * exit and analytics progression events. Most tests send step strings through Steps and then check
 * which panels are active and how many times each Animator trigger fired. Timed behaviour is
 * checked by waiting in steps and asserting on both sides of a threshold. The analytics test reads
 * the events that GA_Wrapper records instead of sending them.
 */
using GameAnalyticsSDK;
using GameAnalyticsSDK.Events;
using GameAnalyticsSDK.Wrapper;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void LaunchSpawnsTheSelectedItemsAndKeepsTheFirstUIManager()
    {
        Assert.False(ui.Loading.activeSelf);
        // At launch the shop shows a clone of the selected gun, which is why the name carries
        // Instantiate's "(Clone)" suffix.
        Assert.Equal("Revolver(Clone)", ShopManager.instance.activeGunItem.name);

        GameObject second = new GameObject("Second");
        second.AddComponent<UIManager>();
        // The second UIManager's object has been destroyed, and the stub's == treats a destroyed
        // object as null, so the first manager stays the instance.
        Assert.True(second == null);
        Assert.Same(ui, UIManager.instance);
    }

    [Fact]
    public void EachMainPanelShowsItselfAndItsTab()
    {
        Steps("DisplaySocialAndFriends", "BackFromFriendsAndSocial", "DisplayInventory");
        Assert.True(ui.UI_Inventory.activeSelf && FriendsManager.instance.MyFriendsTab.activeSelf && ShopManager.instance.IsCharacterShowRoom);
        Assert.False(ui.UI_SocialAndFriends.activeSelf || ShopManager.instance.activeGunItem.activeSelf);
        Steps("BackFromInventory", "DisplayLeaderboard", "BackFromLeaderboard", "MainPlayButtonPressed", "DisplayStore");
        Assert.True(ui.UI_Store.activeSelf && StoreManager.instance.GoldStoreTab.activeSelf && LeaderboardManager.instance.SilverLeaderboardTab.activeSelf);
        Assert.False(ui.UI_Leaderboard.activeSelf || ui.UI_Inventory.activeSelf);
        Assert.Equal(1, Triggers(ui.MainLobbySelection, "RollOut"));
        Assert.Equal(0, Triggers(ui.RoomsSelection, "RollOut"));
        // LowerMenu is hidden once for each of four panels opened in this sequence, while
        // RoomsSelection is never rolled out.
        Assert.Equal(4, Triggers(ui.LowerMenu, "Hide"));
    }

    [Fact]
    public void CameraMovesToTheLeaderboardAndBackHome()
    {
        Steps("DisplayLeaderboard", "wait:1");
        // The third argument is a precision of 3 decimal places, so the camera must sit on the
        // spot to within about a thousandth.
        Assert.Equal(0, CameraDistanceTo(LeaderboardManager.instance.LeaderboardCameraPos), 3);
        Steps("BackFromLeaderboard", "wait:1");
        Assert.Equal(0, CameraDistanceTo(ui.InitialCameraPos), 3);
        Steps("DisplayLeaderboard", "wait:1", "DisplayStore");
        // Right after DisplayStore the camera has not yet come home, so it lies between 1 and 8.5
        // units away; four more seconds bring it within 0.05.
        Assert.InRange(CameraDistanceTo(ui.InitialCameraPos), 1, 8.5f);
        Steps("wait:4");
        Assert.InRange(CameraDistanceTo(ui.InitialCameraPos), 0, 0.05f);
    }

    [Fact]
    public void StoreOpenedAtHomeStillLetsACancelWithNoRoomJoinedReturn()
    {
        Steps("DisplayStore", "BackFromStore", "CancelMatchMaking");
        Assert.Equal(1, Triggers(MatchMakingManager.instance.VSScreen, "RollOut"));
        Assert.True(ShopManager.instance.activeGunItem.activeSelf);
    }

    [Fact]
    public void DuelShowsTheShootButtonAfterTheDrawDelayAndFiresTheShownGun()
    {
        // The shoot button is still hidden at 2.5 seconds and shown by 3.0, which pins the draw
        // delay between them.
        Steps("StartGameButton", "wait:2.5");
        Assert.False(ui.ShootingButton.activeSelf || ui.MainMenu.activeSelf);
        Steps("wait:0.5");
        Assert.True(ui.ShootingButton.activeSelf && ui.DrawYourGunNowText.activeSelf);
        Steps("ShootButtonPressed");
        Assert.False(ui.ShootingButton.activeSelf);
        // The shot plays the particles on the shown clone, while the prefab's separate
        // ParticleSystem stays idle.
        Assert.True(ShopManager.instance.activeGunItem.GetComponent<ParticleSystem>().isPlaying);
        Assert.False(LocalPlayerInventory.instance.CurrentSelectedGun.GunPrefab.GetComponent<ParticleSystem>().isPlaying);
    }

    [Fact]
    public void LinksOpenTheirAddresses()
    {
        // OpenURL prints in the stub, so both addresses show up in the captured console text.
        string printed = Printed(() => Steps("OpenExternalLink:https://example.org/news", "UpdateGameButton"));
        Assert.Contains("OpenURL https://example.org/news", printed);
        Assert.Contains("OpenURL https://example.org/googleplay", printed);
    }

    [Fact]
    public void CurrencyAdditionShowsThePlusAmountOnItsCurrency()
    {
        ui.CurrencyAdditionAnimation(50, ShopData.CurrencyType.Gold);
        Assert.Equal("+50", ui.GoldCashAddition.GetComponent<UnityEngine.UI.Text>().text);
        // Only the gold addition object is shown for a gold amount; the silver one stays hidden.
        Assert.True(ui.GoldCashAddition.activeSelf && !ui.SilverCashAddition.activeSelf);
    }

    [Fact]
    public void VSScreenTurnOffHidesTheNoEdgeTabAfterAFriendChallengeElseRaisesTheLowerMenu()
    {
        GameObject vsScreen = MatchMakingManager.instance.VSScreen;
        FriendsManager.instance.isFriendChallengeActive = true;
        // The first TurnOff follows a friend challenge, so it hides NoEdgeMenu and clears the
        // flag; the second TurnOff, with the flag now false, raises LowerMenu instead.
        Steps("MainPlayButtonPressed", "NewbieChallenge", "TurnOff");
        Assert.Equal(1, Triggers(ui.NoEdgeMenu, "Hide"));
        Assert.False(FriendsManager.instance.isFriendChallengeActive || vsScreen.activeSelf);
        Steps("TurnOff");
        Assert.Equal(1, Triggers(ui.LowerMenu, "Rise"));
    }

    [Fact]
    public void ProgressionEventsSendTheirLevelsAndOnlyAGivenScore()
    {
        GA_Progression.NewEvent(GAProgressionStatus.Complete, "World1", "Level2", null);
        // Events[^1] is the last recorded event; a null score is recorded as null.
        Assert.Equal(("Complete:World1:Level2", (int?)null), GA_Wrapper.Events[^1]);
        GA_Progression.NewEvent(GAProgressionStatus.Fail, "World1", 0, null);
        // The 0 passed here is recorded as the score, and only World1 enters the event name.
        Assert.Equal(("Fail:World1", (int?)0), GA_Wrapper.Events[^1]);
    }
}
