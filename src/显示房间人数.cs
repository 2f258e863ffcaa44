using ExitGames.Client.Photon.StructWrapping;
using Photon.Pun;
using UnityEngine;
using UnityEngine.UI;

public class 显示房间人数 : MonoBehaviourPunCallbacks
{
    public int 房间内玩家数;
    public Text 显示;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // CurrentRoom is null outside a room, so this must only run while joined.
        房间内玩家数 = PhotonNetwork.CurrentRoom.PlayerCount;
        显示.text = "：" + 房间内玩家数;
    }
}
