using Photon.Pun;
using UnityEngine;

/// <summary>
/// Turns this object toward "tg(Clone)" starting five seconds after Start.
/// </summary>
public class 一直面对玩家 : MonoBehaviourPunCallbacks
{
    
    public Transform 玩家;
    public void 查找()
    {
        // Only the owning instance looks up a target; other copies leave 玩家 unchanged.
        if (photonView .IsMine)
        {
            玩家 = GameObject.Find("tg(Clone)").GetComponent<Transform>();
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        Invoke("查找",5f);
    }

    // Update is called once per frame
    void Update()
    {
        // Called every frame; with a null target LookAt has nothing to point at.
        transform.LookAt(玩家);
    }
}
