using Photon.Pun;
using UnityEngine;

/// <summary>
/// Networked spawn of "sztg" at this object's position; the 物体 field is not used.
/// </summary>
public class 生成物体 : MonoBehaviourPunCallbacks
{
    public GameObject 物体;


    public void 生成()
    {
        // Group 0 sends the spawn to every client in the room.
        PhotonNetwork.Instantiate("sztg", gameObject.transform.position, Quaternion.identity,0);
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
