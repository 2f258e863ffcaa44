using Photon.Pun;
using UnityEngine;

public class 名称分辨消息 : MonoBehaviourPunCallbacks
{
    public void 消息()
    {
        if (photonView.IsMine)
        { }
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
