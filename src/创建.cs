using ExitGames.Client.Photon;
using Photon.Pun;
using UnityEngine;
using UnityEngine.UI;

public class 创建 : MonoBehaviourPunCallbacks
{
    public InputField 房间创建框;
    public void 创建房间()
    {
        if (!PhotonNetwork.IsConnectedAndReady)
        {
            PhotonNetwork.ConnectUsingSettings();
        }
        // Connecting is asynchronous, so when not yet ready this press only starts it; a later
        // press creates the room.
        if (PhotonNetwork.IsConnectedAndReady)
        {
            // Up to 20 players; the room name comes straight from the input box.
            // A refused creation stays in the lobby.
            if (PhotonNetwork.CreateRoom(房间创建框.text, new Photon.Realtime.RoomOptions { MaxPlayers = 20 }))
                PhotonNetwork.LoadLevel("多人游戏");
        }
    }
    void Start()
    {
    }

    void Update()
    {
    }
}
