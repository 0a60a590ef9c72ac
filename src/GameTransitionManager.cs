using UnityEngine;

/// <summary>
/// The duel's start: "draw your weapon", then after DrawDelay seconds "draw your gun now" and the
/// shooting button.
/// </summary>
public class GameTransitionManager : MonoBehaviour
{
    public static GameTransitionManager instance = null;

    public float DrawDelay = 3.0f;

    private void Awake()
    {
        instance = this;
    }

    public void StartGame()
    {
        UIManager.instance.ShootingButton.SetActive(false);
        UIManager.instance.DrawYourGunNowText.SetActive(false);
        UIManager.instance.DrawYourWeaponTextObject.SetActive(true);
        Invoke("DrawNow", DrawDelay);
    }

    void DrawNow()
    {
        UIManager.instance.DrawYourWeaponTextObject.SetActive(false);
        UIManager.instance.DrawYourGunNowText.SetActive(true);
        UIManager.instance.ShootingButton.SetActive(true);
    }
}
