/*
 * Checks the lobby and matchmaking flow: the online count, panel switching, the rooms list, fee
 * checks on challenges and cancelling. The assertions count Animator triggers and read active
 * flags on the panels, the Photon room list and the managers' fields after a run of step strings.
 */
using Xunit;

public class MatchMakingTests : SceneTest
{
    [Fact]
    public void OnlinePlayersLabelCountsPhotonPlayers()
    {
        Steps("wait:2");
        // The count is read after two seconds of waiting, not right at launch.
        Assert.Equal("94", ui.OnlinePlayersText.text);
    }

    [Fact]
    public void LobbyButtonsMoveBetweenThePanels()
    {
        Steps("MainPlayButtonPressed", "MultiplayerInit", "OnlineRoomsButtonPressed", "CreateRoomButtonPressed", "BackButtonFromRoomsCreation", "BackFromRoomsSelection");
        // Each panel's RollOut triggers add up over the whole sequence: MainLobbySelection and
        // RoomsSelection are each rolled out twice, RoomCreation once.
        Assert.Equal(2, Triggers(ui.MainLobbySelection, "RollOut"));
        Assert.Equal(2, Triggers(ui.RoomsSelection, "RollOut"));
        Assert.Equal(1, Triggers(ui.RoomCreation, "RollOut"));
        Assert.True(ui.ChallengeModes.activeSelf && ui.RoomCreation.activeSelf);
    }

    [Fact]
    public void RoomsListShowsEachOpenRoomWithItsPlayers()
    {
        Steps("OnlineRoomsButtonPressed", "NewbieChallenge", "RefreshRoomsButton");
        Assert.Equal("Newbie 1/2", PhotonManager.instance.RoomsListText.text);
        Assert.False(ui.RoomsSelectionLoading.activeSelf);
    }

    [Fact]
    public void ChallengeWithTheFeeCoveredStartsMatchmaking()
    {
        Steps("RockeyChallenge");
        // The Rockey challenge shows the label "Rookie Challenge" but creates a room named
        // "Rockey".
        Assert.Equal("Rookie Challenge", ui.MatchSpecsText.text);
        Assert.True(ui.isVSTransition && MatchMakingManager.instance.VSScreen.activeSelf);
        Assert.Equal("Rockey", PhotonNetwork.GetRoomList()[0].Name);
        // Together with the step below, this pins the cancel button to appear between 4.8 and 5.0
        // seconds after the challenge starts.
        Steps("wait:4.8");
        Assert.False(ui.CancelMatchButton.activeSelf);
        Steps("wait:0.2");
        Assert.True(ui.CancelMatchButton.activeSelf);
    }

    [Fact]
    public void ChallengeWithoutTheFeeShowsThePopupOfItsCurrency()
    {
        Steps("ProChallenge");
        Assert.True(ui.NotEnoughSilverPopup.activeSelf);
        // With gold set to 9, which does not cover the Rockey fee, the gold popup replaces the
        // silver one, and no room or VS screen opens.
        LocalPlayerInventory.instance.Gold = 9;
        Steps("RockeyChallenge");
        Assert.True(ui.NotEnoughGoldPopup.activeSelf && !ui.NotEnoughSilverPopup.activeSelf);
        Assert.False(PhotonNetwork.inRoom || MatchMakingManager.instance.VSScreen.activeSelf);
    }

    [Fact]
    public void CancelLeavesTheRoomAndResetsTheMatch()
    {
        // After a second of matchmaking, cancelling leaves the room, stops the timer and resets it
        // to 0, clears the match mode and rolls the VS screen out once.
        Steps("NewbieChallenge", "wait:1", "CancelMatchMaking");
        Assert.False(PhotonNetwork.inRoom || PhotonManager.instance.startTimer || ui.isVSTransition);
        Assert.Equal(0, PhotonManager.instance.matchMakingTimer);
        Assert.Equal(MatchMakingManager.MatchMode.None, MatchMakingManager.instance.CurrentMatchMode);
        Assert.Equal(1, Triggers(MatchMakingManager.instance.VSScreen, "RollOut"));
    }
}
