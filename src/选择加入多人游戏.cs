/*
 * Drives the room menu. Start hides the 隐藏UI objects, 搜索 joins the typed room and spawns a
 * networked player prefab, and 创建房间 creates a room named from its input with a five-player cap.
 */
using System.Collections.Generic;
using Photon.Pun;
using UnityEngine;
using UnityEngine.UI;
using Photon.Realtime;
public class 选择加入多人游戏 : MonoBehaviourPunCallbacks
{
   public List<GameObject> 隐藏UI;
    public List<GameObject> 显示UI;
    public InputField 房间搜索框;
    public InputField 房间创建框;
    public InputField 最大玩家数;
    public void 搜索()
    {
        // Connecting does not finish inside this call, so the ready check below is false on that
        // click and the user must press again once connected.
        if (!PhotonNetwork.IsConnectedAndReady) { PhotonNetwork.ConnectUsingSettings(); }

        if (PhotonNetwork.IsConnectedAndReady)
        {
            for (var i=0;i<显示UI.Count;i++)
            {
                显示UI[i].SetActive(true);
            }
            
            PhotonNetwork.JoinRoom(房间搜索框.text);
            
            PhotonNetwork.Instantiate("甜光", new Vector3(1,1,1), Quaternion.identity);
        }

    }
  
    public void 创建房间() {
        if (!PhotonNetwork.IsConnectedAndReady) { PhotonNetwork.ConnectUsingSettings(); }

        if (PhotonNetwork.IsConnectedAndReady)
        {
           
            PhotonNetwork.CreateRoom(房间创建框.text,new RoomOptions()
            {
                MaxPlayers = 5
            });
           
        }
        

    }
        // Start is called before the first frame update
        void Start()
        {
        
            for(var i = 0;i < 隐藏UI.Count; i++)
            {

                隐藏UI[i].SetActive(false);
            }
        }

        // Update is called once per frame
        void Update()
        {

        }
}
