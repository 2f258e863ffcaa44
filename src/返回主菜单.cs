using Photon.Pun;

using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Leaves the room and loads the lobby scene.
/// </summary>
public class 返回主菜单 : MonoBehaviourPunCallbacks
{
    public void 返回()
    {
        PhotonNetwork.LeaveRoom();
        // Loaded right away; LeaveRoom finishes asynchronously.
        SceneManager.LoadScene("大厅");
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
