/*
 * On start, finds the text object called 玩家进入提示, shows that the local nickname joined the room,
 * and hides it again after four seconds.
 */
using Photon.Pun;
using UnityEngine;
using UnityEngine.UI;
public class 加入房间提示 : MonoBehaviourPunCallbacks
{
    public Text 文本;
    public void 加入提示()
    {

    }
    public void 删除()
    {
        文本.enabled = false;
    }
    void Start()
    {
        文本 = GameObject.Find("玩家进入提示").GetComponent<Text>();//聊天栏文本
        文本.enabled = true;
        文本.text = "玩家:" + PhotonNetwork.NickName + " 加入了房间";//聊天栏文本
        Invoke("删除", 4);
    }
}
