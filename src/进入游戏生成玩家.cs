/*
 * Shows a five-second countdown, spawns the local player at 出生点 when the time runs out, and then
 * hides the UI and removes itself. Each frame it also restarts the Photon connection if the
 * connection is not ready.
 */
using Photon.Pun;
using Photon.Realtime;
using UnityEngine;
using UnityEngine.UI;

public class 进入游戏生成玩家 : MonoBehaviourPunCallbacks
{
    float 倒计时 = 5, 每秒执行;
    public Text 倒计时文本;
    void Update()
    {
        if (!PhotonNetwork.IsConnectedAndReady)
        {
            // 连接线上master
            PhotonNetwork.ConnectUsingSettings();
        }

        每秒执行 += Time.deltaTime;

        // Time is gathered until a full second has passed. The leftover fraction is then dropped
        // by the reset below, so each tick can take slightly more than one second.
        if (每秒执行 >= 1)
        {
            倒计时--;
            每秒执行 = 0;
        }

        倒计时文本.text = "倒计时:" + 倒计时.ToString();
        if (倒计时 == 0)
        {
             UI.SetActive(false); Destroy(gameObject);
        }
    }

    public void Awake()
    {
        // Awake runs before the first Update, so the spawn is timed to match the five-step
        // countdown.
        Invoke("生成", 5);
    }
    public void 生成()
    {
        PhotonNetwork.Instantiate("tg", this.出生点.transform.position, Quaternion.identity);
    }

    public GameObject UI;//隐藏
    public GameObject 出生点;//玩家生成出生点
}
