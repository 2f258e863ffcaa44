/*
 * About once a second, while the toggle is on, asks every client through an RPC to remove the
 * 角色生命值 component from this networked object.
 */
using Photon.Pun;
using Photon.Realtime;
using UnityEngine;
using UnityEngine.UI;

public class 通知所有玩家关闭血量 : MonoBehaviourPunCallbacks
{
    public Toggle 是否调用;
    public float 每秒执行;

    public void 调用()
    {
        // RpcTarget.All runs 被调用 on every client, the sender included.
        photonView.RPC("被调用", RpcTarget.All);
    }

    [PunRPC]
    public void 被调用()
    {
        Destroy(GetComponent<角色生命值>());
    }

    void Start()
    {

    }

    void Update()
    {
        每秒执行 += Time.deltaTime;
        if (每秒执行 >= 1)
        {
            if (是否调用.isOn)
        {调用();}
            每秒执行 = 0;
        }
    }
}
