/*
 * Keeps a UI Text in step across the network: the owner's Photon stream writes the text and the
 * other clients read it back into their own copy.
 */
using Photon.Pun;
using UnityEngine;
using UnityEngine.UI;

public class RPC聊天 : MonoBehaviourPunCallbacks, IPunObservable
{
    public Text 文本;
    public void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info)
    {
        if (stream.IsWriting)
        {
            stream.SendNext(文本.text);
        }
        else
        {
            // This must read one string for each one written above, in the same order.
            文本.text = (string)stream.ReceiveNext();
        }
    }
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
