using UnityEngine;

using Photon.Pun;

using UnityEngine.UI;
using UnityEngine.SceneManagement;
/// <summary>
/// Boot scene: connects to Photon, then loads the lobby or quits the app.
/// </summary>
public class 检测是否连接服务器 : MonoBehaviourPunCallbacks
{
    public Text 文本;
    public GameObject 重试;
    public AudioSource 音频;
    // Start is called before the first frame update
    void Start()
    {
        // ConnectUsingSettings reads PhotonServerSettings; IsConnected turns true later, not in
        // this frame.
        PhotonNetwork .ConnectUsingSettings();
        文本.text = "正在连接游戏服务器....";
    }

  
    // Update is called once per frame
    void Update()
    {
        // Runs every frame, so Invoke is queued again each frame; every queued copy loads "大厅" in
        // turn.
        if (PhotonNetwork.IsConnected)
        {
                文本.text = "连接成功正在进入游戏....";
            文本.color = Color.green;
            if (!音频.isPlaying) 音频.Play();
            重试.SetActive(false);
            // A connection made in time cancels the queued quit.
            CancelInvoke("退出");
            Invoke("进入游戏",7);

        }
        // On the first frames IsConnected is still false, which queues 退出 in two seconds; a
        // connection made before then cancels it.
        if (!PhotonNetwork.IsConnected)
        {
            文本.text = "连接失败正在退出.....";
            文本.color = Color.red;
            if (!音频.isPlaying) 音频.Play();
            重试.SetActive(true);
            Invoke("退出",2);

        }
    }
    public void 退出()
    {
        Application.Quit();
    }
    /// <summary>
    /// The "大厅" scene must be listed in Build Settings.
    /// </summary>
    public void 进入游戏()
    {
        SceneManager.LoadScene("大厅");
    }
}
