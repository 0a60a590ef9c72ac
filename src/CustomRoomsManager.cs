/*
 * Holds the custom-room phase, starting at None, and exposes the last awakened instance
 * statically.
 */
using UnityEngine;

public class CustomRoomsManager : MonoBehaviour
{
    public static CustomRoomsManager instance = null;

    public enum CustomRoomPhase
    {
        None
    }

    public CustomRoomPhase CurrentPhase = CustomRoomPhase.None;

    private void Awake()
    {
        instance = this;
    }
}
