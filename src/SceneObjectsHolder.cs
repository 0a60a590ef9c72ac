using UnityEngine;

public class SceneObjectsHolder : MonoBehaviour
{
    public static SceneObjectsHolder instance = null;

    public GameObject Character;
    public GameObject Gun;

    private void Awake()
    {
        instance = this;
    }

    // Destroys what an earlier launch spawned, for this launch to assign anew.
    public void CleanAndReassign()
    {
        Destroy(Character);
        Destroy(Gun);
        Character = null;
        Gun = null;
    }
}
