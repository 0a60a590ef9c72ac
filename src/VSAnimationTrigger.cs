/*
 * Closes the VS screen. TurnOff hides the no-edge tab after a friend challenge and otherwise
 * raises the lower menu, clears the friend-challenge flag, then deactivates its own GameObject.
 */
using UnityEngine;

public class VSAnimationTrigger : MonoBehaviour
{
    public GameObject LowerMenu;
    public GameObject NoEdgeTab;

    public void TurnOff()
    {
        if (FriendsManager.instance.isFriendChallengeActive)
        {
            NoEdgeTab.GetComponent<Animator>().SetTrigger("Hide");
        }
        else
        {
            LowerMenu.GetComponent<Animator>().SetTrigger("Rise");
        }
        if (FriendsManager.instance.isFriendChallengeActive)
        {
            FriendsManager.instance.isFriendChallengeActive = false;
        }
        this.gameObject.SetActive(false);
    }
}
