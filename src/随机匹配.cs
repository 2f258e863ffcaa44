using UnityEngine;
using Photon.Pun;
/// <summary>
/// Matchmaking: joins any open room or creates one, then loads the game scene.
/// </summary>
public class 随机匹配 : MonoBehaviourPunCallbacks
{
   
 public void 匹配()
    {
        PhotonNetwork.JoinRandomOrCreateRoom();
        // LoadLevel runs in the same call, before the join finishes.
        PhotonNetwork .LoadLevel("多人游戏");

    }
                    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
