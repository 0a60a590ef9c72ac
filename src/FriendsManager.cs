/*
 * Switches the friends panel to the My Friends tab, hiding Add Friend, and exposes the last
 * awakened instance statically.
 */
using UnityEngine;

public class FriendsManager : MonoBehaviour
{
    public static FriendsManager instance = null;

    public bool isFriendChallengeActive = false;
    public GameObject MyFriendsTab;
    public GameObject AddFriendTab;

    private void Awake()
    {
        instance = this;
    }

    public void MyFriendsSelection()
    {
        MyFriendsTab.SetActive(true);
        AddFriendTab.SetActive(false);
    }
}
