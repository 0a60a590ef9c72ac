/*
 * Opens the configured GooglePlayLink through Application.OpenURL when its button handler runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpdateGame : MonoBehaviour
{
    public string AppStoreLink;
    public string GooglePlayLink;
    public void UpdateGameButton()
    {
        Application.OpenURL(GooglePlayLink);
    }
}
