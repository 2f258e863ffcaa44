using Photon.Pun;
using UnityEngine;

/// <summary>
/// Shows the owner's nickname on the character's 3D label.
/// </summary>
public class 读取名称 : MonoBehaviourPunCallbacks
{
    public TextMesh 名称3D文本;
    // Start is called before the first frame update
    void Start()
    {
        // The owner publishes its saved name as NickName; others read it from Owner.
        if (photonView.IsMine)
        {
            PhotonNetwork.NickName = PlayerPrefs.GetString("名字");
            名称3D文本.text = PhotonNetwork.NickName;
        }
        else
        {
            名称3D文本.text = photonView.Owner.NickName;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
