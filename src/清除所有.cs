using Photon.Pun;
using UnityEngine;

/// <summary>
/// Destroys over the network every object tagged "姥爷tg".
/// </summary>
public class 清除所有 : MonoBehaviourPunCallbacks
{
    public GameObject[] tgl;
    public void 清除() {
       for(int i = 0; i < tgl.Length; i++)
        {
            // PhotonNetwork.Destroy works only on objects that have a PhotonView and that this
            // client may remove.
            PhotonNetwork.Destroy(tgl[i]);
         }
    }
   
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        // Refreshed each frame, so 清除 acts on the objects found in the latest frame.
        tgl = GameObject.FindGameObjectsWithTag("姥爷tg");
    }
}
