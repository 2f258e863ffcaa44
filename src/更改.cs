using Photon.Pun;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Syncs a Text's contents through Photon; keys overwrite it on the owner.
/// </summary>
public class 更改 : MonoBehaviour, IPunObservable
{
    public Text sz;
   public void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info)
    {
        // Writing happens on the owner; other clients only receive, so their key presses get
        // replaced by the owner's text.
        if (stream.IsWriting)
        {
            stream.SendNext(sz.text);
        }
        else
        {
            // The cast requires the sender to write a string in this same slot.
            sz.text = (string)stream.ReceiveNext();
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       // Space and W each set a fixed label; when both are pressed in one frame, W wins.
       if(Input.GetKeyDown(KeyCode.Space))
        {
            sz.text  ="lz";
        }
        if (Input.GetKeyDown(KeyCode.W))
        {
            sz.text = "sz";
        }
    }
}
