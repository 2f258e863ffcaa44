using Photon.Pun;
using UnityEngine;
using UnityEngine.UI;

public class 获取ping : MonoBehaviourPunCallbacks
{
    public Text 文本;
    public int ping;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Polled every frame; GetPing gives round-trip time in milliseconds.
        ping = PhotonNetwork.GetPing();
        文本.text = ping.ToString();
    }
}
