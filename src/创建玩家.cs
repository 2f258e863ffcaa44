/*
 * Starts the Photon connection and, two seconds later, spawns this client's networked "tg"
 * character at (1,1,1).
 */
using UnityEngine;
using Photon.Pun;

public class 创建玩家 : MonoBehaviourPunCallbacks
{
    void Start()
    {
        //连接photon的服务器
        PhotonNetwork.ConnectUsingSettings();
        // The delay gives the connection time to come up before PhotonNetwork.Instantiate is
        // called.
        Invoke("生成", 2);
        // 在线上创建角色对象，路径名=Resources下的路径
    }
    public void 生成()
    {
        PhotonNetwork.Instantiate("tg", new Vector3(1, 1, 1), Quaternion.identity);
    }
    void Update()
    {       
    }
}
