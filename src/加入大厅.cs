/*
 * On scene start, opens a Photon connection and asks for the lobby right away, in the same frame.
 */
using Photon.Pun;
using UnityEngine;

public class 加入大厅 : MonoBehaviourPunCallbacks
{
    void Start()
    {
        //连接服务器
        PhotonNetwork.ConnectUsingSettings();
        //加入大厅
        PhotonNetwork.JoinLobby();
    }

    void Update()
    {
    }
}
