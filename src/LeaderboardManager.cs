/*
 * Moves the main camera to the leaderboard spot or back to the UIManager's initial spot, and
 * switches the leaderboard to its silver tab. StartMove records the target, start time, position
 * and rotation. Update then blends from those toward the target's current transform each frame
 * until the move completes.
 */
using UnityEngine;

public class LeaderboardManager : MonoBehaviour
{
    public static LeaderboardManager instance = null;

    public bool IsLeaderboardActive = false;
    public GameObject LeaderboardCameraPos;
    public GameObject SilverLeaderboardTab;
    public GameObject GoldLeaderboardTab;
    public float MoveDuration = 1.0f;

    GameObject target;
    Vector3 fromPosition;
    Quaternion fromRotation;
    float startTime;

    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Carries a started move on over MoveDuration seconds. The move to the leaderboard spot goes on
    /// only while the leaderboard is open.
    /// </summary>
    private void Update()
    {
        // Time keeps running while a leaderboard move waits for the board to open, so opening it
        // after MoveDuration snaps the camera straight to the spot.
        if (target == null || (target == LeaderboardCameraPos && !IsLeaderboardActive))
        {
            return;
        }
        float fraction = (Time.time - startTime) / MoveDuration;
        Camera.main.transform.position = Vector3.Lerp(fromPosition, target.transform.position, fraction);
        Camera.main.transform.rotation = Quaternion.Lerp(fromRotation, target.transform.rotation, fraction);
        // Lerp clamps anything past 1, so a late frame lands exactly on the target before the move
        // is cleared.
        if (fraction >= 1.0f)
        {
            target = null;
        }
    }

    public void TranslateToLeaderboard()
    {
        StartMove(LeaderboardCameraPos);
    }

    public void ReturnToCharacterPos()
    {
        StartMove(UIManager.instance.InitialCameraPos);
    }

    public void SilverSelection()
    {
        SilverLeaderboardTab.SetActive(true);
        GoldLeaderboardTab.SetActive(false);
    }

    void StartMove(GameObject _target)
    {
        target = _target;
        startTime = Time.time;
        fromPosition = Camera.main.transform.position;
        fromRotation = Camera.main.transform.rotation;
    }
}
