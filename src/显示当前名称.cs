using Photon.Pun;
using UnityEngine;
using UnityEngine.UI;

public class 显示当前名称 : MonoBehaviourPunCallbacks//用于多人玩家进入游戏分辨玩家的头顶名称
{
    public Text 名称文本;
    public string 名称;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Shows last frame's value before reloading it; an empty saved name shows 无.
        名称文本.text = 名称;
        名称 = PlayerPrefs.GetString("名字");
        if (名称 == "")
        {
            名称文本.text = "无";
        }
    }
}
