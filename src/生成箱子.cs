using Photon.Pun;
using UnityEngine;

/// <summary>
/// Networked spawn of the "箱子" prefab at the marker position with no rotation.
/// </summary>
public class 生成箱子 : MonoBehaviourPunCallbacks
{
    
   
    public GameObject 生成位置;
    public void 生成()
    {
        // Only works inside a room; the prefab must sit in a Resources folder.
        PhotonNetwork.Instantiate("箱子", 生成位置.transform.position, Quaternion.identity, 0);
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
