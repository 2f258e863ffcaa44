using Photon.Pun;
using UnityEngine;

/// <summary>
/// Local spawn: the copy exists only on this client, unlike the PhotonNetwork spawns.
/// </summary>
public class 生成 : MonoBehaviourPunCallbacks
{
public GameObject 预制体;
public GameObject 生成位置;
    public void 生成出来() {
        // Spawns at the marker's position but uses this object's rotation.
        GameObject.Instantiate(预制体,生成位置.transform.position,transform.rotation);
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
