/*
 * A button handler that joins the Photon room named in the search box and, if the join request is
 * accepted, loads the multiplayer scene.
 */
using Photon.Pun;
using UnityEngine;
using UnityEngine.UI;

public class 加入 : MonoBehaviourPunCallbacks
{
    public InputField 搜索框;//搜素框
    public void 加入房间()//点击搜索后执行这个函数
    {
        if (!PhotonNetwork.IsConnectedAndReady)
        {
            // 连接线上master
            PhotonNetwork.ConnectUsingSettings();
        }
        // The connection starts asynchronously, so on a click made while disconnected this check
        // usually fails, and the join happens on a later click.
        if (PhotonNetwork.IsConnectedAndReady)
        {
            // A refused join stays in the lobby.
            if (PhotonNetwork.JoinRoom(搜索框.text))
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
