/*
 * Each frame reads the Photon ping, shows it as a number, and switches on one of three indicator
 * objects according to its range.
 */
using Photon.Pun;
using UnityEngine;
using UnityEngine.UI;

public class 延迟 : MonoBehaviourPunCallbacks
{
    public Text 延迟Text;//Ping值
    public int ping;
    public GameObject 低, 一般, 高;
    void Update()
    {
        ping = PhotonNetwork.GetPing();
        延迟Text.text = ping.ToString();

        // 低 up to 50, 一般 to 150, 高 to 300; above 300 the previous state stays.
        if (ping <= 50)
        {
            低.SetActive(true);
            一般.SetActive(false);
            高.SetActive(false);
        }
        // The lower bound on each later test keeps the branches separate, so a ping of exactly 50
        // only enters the first one.
        if (ping <= 150 && ping > 50)
        {
            低.SetActive(false);
            一般.SetActive(true);
            高.SetActive(false);
        }
        if (ping <= 300 && ping > 150)
        {
            低.SetActive(false);
            一般.SetActive(false);
            高.SetActive(true);
        }

    }
}
