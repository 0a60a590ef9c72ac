// Stand-in for Photon PUN and its game server: in process, one client, the rooms kept in memory.
using System.Collections.Generic;

public static class PhotonNetwork
{
    static readonly List<RoomInfo> rooms = new List<RoomInfo>();
    static RoomInfo room;

    public static bool connectedAndReady { get; private set; }

    /// <summary>The clients connected: this one, once connected.</summary>
    public static int countOfPlayers => connectedAndReady ? 1 : 0;

    public static bool inRoom => room != null;

    public static bool ConnectUsingSettings(string gameVersion)
    {
        connectedAndReady = true;
        return true;
    }

    /// <summary>Joins the open room of that name, else creates it.</summary>
    public static bool JoinOrCreateRoom(string roomName, RoomOptions roomOptions, TypedLobby typedLobby)
    {
        room = rooms.Find(r => r.Name == roomName && r.PlayerCount < r.MaxPlayers);
        if (room == null)
        {
            room = new RoomInfo { Name = roomName, MaxPlayers = roomOptions.MaxPlayers };
            rooms.Add(room);
        }
        room.PlayerCount++;
        return true;
    }

    /// <summary>Leaves the room; a room left empty is gone.</summary>
    public static bool LeaveRoom(bool becomeInactive)
    {
        if (room == null) return false;
        if (--room.PlayerCount == 0) rooms.Remove(room);
        room = null;
        return true;
    }

    public static RoomInfo[] GetRoomList() => rooms.ToArray();
}

public class RoomOptions
{
    public byte MaxPlayers;
}

public class TypedLobby
{
    public static readonly TypedLobby Default = new TypedLobby();
}

public class RoomInfo
{
    public string Name { get; internal set; }
    public int PlayerCount { get; internal set; }
    public byte MaxPlayers { get; internal set; }
}
