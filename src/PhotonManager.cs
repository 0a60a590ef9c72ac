using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class PhotonManager : MonoBehaviour
{
    public static PhotonManager instance = null;

    public float matchMakingTimer = 0.0f;
    public bool startTimer = false;
    public float CancelButtonDelay = 5.0f;
    public Text RoomsListText;

    private void Awake()
    {
        instance = this;
    }

    void Start()
    {
        PhotonNetwork.ConnectUsingSettings("1.0");
    }

    /// <summary>
    /// Counts the matchmaking time and offers the cancel button once it passes CancelButtonDelay.
    /// </summary>
    private void Update()
    {
        if (startTimer)
        {
            matchMakingTimer += Time.deltaTime;
            if (matchMakingTimer > CancelButtonDelay)
            {
                UIManager.instance.EnableCancelButton();
            }
        }
    }

    /// <summary>
    /// One line per room, such as "Newbie 1/2", then the loading indicator goes off.
    /// </summary>
    public void RefreshCustomRoomsList()
    {
        RoomsListText.text = string.Join("\n", PhotonNetwork.GetRoomList().Select(room => room.Name + " " + room.PlayerCount + "/" + room.MaxPlayers));
        UIManager.instance.RoomsSelectionLoading.SetActive(false);
    }
}
