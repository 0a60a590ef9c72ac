/*
 * Links the game to PlayFab. At Start it logs in with the device identifier, keeping the player id
 * and whether the inventory holds the pro cursor. It also sets the player's display name and fills
 * UIManager's opponent texts from another player's profile. Every request sends failures to
 * OnError, which only logs them.
 */
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;

public class PlayFabManager : MonoBehaviour
{
    public static PlayFabManager instance = null;

    public string PlayfabPlayerID;
    public bool ProHasCursor = false;

    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Logs in with the device id, then looks for the "ProCursor" item in the inventory.
    /// </summary>
    void Start()
    {
        PlayFabClientAPI.LoginWithCustomID(new LoginWithCustomIDRequest { CustomId = SystemInfo.deviceUniqueIdentifier }, result =>
        {
            PlayfabPlayerID = result.PlayFabId;
            // The inventory is requested only inside the login success, so ProHasCursor stays
            // false until that answer arrives, and stays false whenever login fails.
            PlayFabClientAPI.GetUserInventory(new GetUserInventoryRequest(), inventory =>
            {
                ProHasCursor = inventory.Inventory.Exists(item => item.ItemId == "ProCursor");
            }, OnError);
        }, OnError);
    }

    public void UpdateDisplayName(string _name)
    {
        PlayFabClientAPI.UpdateUserTitleDisplayName(new UpdateUserTitleDisplayNameRequest { DisplayName = _name }, result =>
        {
            // The popup goes only on success; after an error it stays open.
            UIManager.instance.RemoveDisplayNamePopup();
        }, OnError);
    }

    /// <summary>
    /// Writes the player's display name and statistics into the opponent texts; a missing statistic
    /// shows 0.
    /// </summary>
    public void GetOtherPlayerStats(string _playFabId)
    {
        PlayFabClientAPI.GetPlayerProfile(new GetPlayerProfileRequest { PlayFabId = _playFabId }, result =>
        {
            PlayerProfileModel profile = result.PlayerProfile;
            // The texts are written inside the callback, so they change when the answer arrives.
            UIManager.instance.OpponentNameText.text = profile.DisplayName;
            UIManager.instance.OpponentKillsText.text = Statistic(profile, "Kills");
            UIManager.instance.OpponentDeathsText.text = Statistic(profile, "Deaths");
            UIManager.instance.OpponentFastestKillText.text = Statistic(profile, "FastestKill");
            UIManager.instance.OpponentSilverCountText.text = Statistic(profile, "SilverCount");
            UIManager.instance.OpponentGoldCountText.text = Statistic(profile, "GoldCount");
        }, OnError);
    }

    string Statistic(PlayerProfileModel _profile, string _name)
    {
        StatisticModel statistic = _profile.Statistics.Find(s => s.Name == _name);
        // A missing statistic gives "0"; one with value 12 gives "12".
        return (statistic == null ? 0 : statistic.Value).ToString();
    }

    void OnError(PlayFabError _error)
    {
        Debug.LogError(_error.ErrorMessage);
    }
}
