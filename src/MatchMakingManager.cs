using UnityEngine;

public class MatchMakingManager : MonoBehaviour
{
    public static MatchMakingManager instance = null;

    public enum MatchMode
    {
        None,
        Newbie,
        Rockey,
        Pro
    }

    public int NewbieFees;
    public int RockeyFees;
    public int ProFees;
    // "ch" for silver cash, "gd" for gold.
    public string NewbieFeesCurrency;
    public string RockeyFeesCurrency;
    public string ProFeesCurrency;
    public GameObject VSScreen;
    public bool BeginFriendlyMatchTimeout = false;
    public MatchMode CurrentMatchMode = MatchMode.None;

    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Shows the VS screen and joins or creates the two-player Photon room of the mode, with the
    /// matchmaking timer started from 0.
    /// </summary>
    public void BeginMatchMaking(MatchMode _mode)
    {
        CurrentMatchMode = _mode;
        UIManager.instance.isVSTransition = true;
        VSScreen.SetActive(true);
        PhotonNetwork.JoinOrCreateRoom(_mode.ToString(), new RoomOptions { MaxPlayers = 2 }, TypedLobby.Default);
        PhotonManager.instance.matchMakingTimer = 0.0f;
        PhotonManager.instance.startTimer = true;
    }
}
