/*
 * Checks the account side of the main menu: device login at launch, nickname entry with Arabic
 * reshaping and a length check, profile labels, the no-crosshair notice and error logging. Each
 * test reads the account that PlayFabClientAPI keeps under the manager's current player id, and
 * drives the scene through Steps. Tests that change the account's statistics or items undo the
 * change themselves.
 */
using ArabicSupport;
using PlayFab;
using Xunit;

public class AccountTests : SceneTest
{
    static PlayFabAccount Account => PlayFabClientAPI.Accounts[PlayFabManager.instance.PlayfabPlayerID];

    [Fact]
    public void LaunchLogsTheDeviceIn()
    {
        Assert.Equal(UnityEngine.SystemInfo.deviceUniqueIdentifier, Account.CustomId);
    }

    [Fact]
    public void TypingShowsArabicReshapedAndKeepsTheRawText()
    {
        // The label gets the reshaped presentation-form string, while unFixedText keeps the
        // characters exactly as typed.
        Steps("type:سلام");
        Assert.Equal("\uFEE1\uFEFC\uFEB3", ui.NickNameText.text);
        Assert.Equal("سلام", ui.unFixedText);
    }

    [Fact]
    public void SubmittingANameChecksItsLength()
    {
        // An empty name leaves the popup open without raising the error popup; "Al", with 2
        // characters, is one short of the minimum and shows the length message.
        Steps("DisplayDisplayNamePopup", "type:", "SubmitDisplayName");
        Assert.True(ui.DisplayNamePopup.activeSelf);
        Assert.False(ui.DisplayNamePopup.GetComponent<NicknameValidation>().ErrorPopup.activeSelf);
        Steps("type:Al", "SubmitDisplayName");
        Assert.Equal("The name must be 3 to 25 characters", ui.DisplayNamePopup.GetComponent<NicknameValidation>().ErrorText.text);
        Steps("type:سلام", "SubmitDisplayName");
        // The raw typed text is stored as the display name, not the reshaped label text.
        Assert.Equal("سلام", Account.DisplayName);
        Assert.False(ui.DisplayNamePopup.activeSelf);
    }

    [Fact]
    public void ProfileShowsTheNameAndStatisticsWithMissingOnesAsZero()
    {
        Account.DisplayName = "Alex";
        Account.Statistics["Kills"] = 7;
        Steps("MyProfileInfo");
        // Cleared before the asserts, so a failing assert cannot leave the statistic set; the
        // labels already hold what the step wrote.
        Account.Statistics.Clear();
        Assert.Equal("Alex", ui.OpponentNameText.text);
        Assert.Equal("7", ui.OpponentKillsText.text);
        Assert.Equal("0", ui.OpponentGoldCountText.text);
    }

    [Fact]
    public void NoCrosshairNoticeShowsUnlessTheProCursorIsOwned()
    {
        Steps("MultiplayerInit");
        Assert.True(ui.NoCrosshairTextObject.activeSelf);
        Account.Items.Add("ProCursor");
        try
        {
            // The rebuilt scene has its own UIManager, so the assert reads UIManager.instance
            // rather than the ui field built in the constructor.
            MainMenuScene.Build();
            Steps("MultiplayerInit");
            Assert.False(UIManager.instance.NoCrosshairTextObject.activeSelf);
        }
        finally { Account.Items.Clear(); }
    }

    [Fact]
    public void PlayFabErrorsAreLogged()
    {
        // The stub's Debug.LogError prints to the console, so Printed captures the message.
        Assert.Contains("Error: Unknown PlayFabId nobody", Printed(() => PlayFabManager.instance.GetOtherPlayerStats("nobody")), System.StringComparison.Ordinal);
    }

    [Fact]
    public void ArabicLettersTakeTheirJoiningFormsAndLatinRunsKeepTheirOrder()
    {
        Assert.Equal("\uFE96\uFEF4\uFE91", ArabicFixer.Fix("بيت", false, false));
        Assert.Equal("Alex 42", ArabicFixer.Fix("Alex 42", false, false));
        // Whole runs come out in reverse order, while each Latin or digit run keeps its own
        // left-to-right order.
        Assert.Equal("12 \uFEE1\uFEFC\uFEB3 abc", ArabicFixer.Fix("abc سلام 12", false, false));
    }
}
