/*
 * Keeps a chat line in sync over Photon: the owning copy streams its Text contents to the other
 * copies. 聊天1 writes the player's nickname and typed message into that Text, then spawns a
 * networked text object.
 */
using Photon.Pun;
using UnityEngine;
using UnityEngine.UI;
public class 聊天 : MonoBehaviourPunCallbacks,IPunObservable
{
        public InputField InputField;
        public Text text;
        public string 文本;
    public void 开启聊天框()
    {
        

    }
       public void OnPhotonSerializeView(PhotonStream stream,PhotonMessageInfo info)
    {
        if (stream.IsWriting)
        {
            stream.SendNext(text.text);
        }
        else
        {
            text.text= (string)stream.ReceiveNext();
        }
    }
        public void 聊天1() 
    {
        // For example, a nickname A with input hi gives A:hi.
        text.text = PhotonNetwork.NickName + ":" + InputField.text;
        
        PhotonNetwork.Instantiate("text",GameObject.FindGameObjectWithTag("1").transform.position, Quaternion.identity, 0);
        GameObject.Find("1").transform.parent = text.transform;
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
