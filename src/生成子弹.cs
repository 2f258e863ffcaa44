using Photon.Pun;
using UnityEngine;

/// <summary>
/// Networked spawn of the "子弹" prefab at the marker's position and rotation.
/// </summary>
public class 生成子弹 : MonoBehaviourPunCallbacks
{
    public GameObject 生成位置;
    public void 生成()
    {
        // The "子弹" prefab must sit in a Resources folder; all clients in the room receive it.
        PhotonNetwork.Instantiate("子弹",生成位置.transform.position,生成位置.transform.rotation);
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
