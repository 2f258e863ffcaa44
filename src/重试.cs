using Photon.Pun;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a retry message and starts a new connection attempt.
/// </summary>
public class 重试 : MonoBehaviour
{
    public Text 文本;
    public void 开始重试()
    {
        文本.text = "正在重试.....";
        // Asynchronous; the boot scene's Update shows the result.
        PhotonNetwork.ConnectUsingSettings();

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
