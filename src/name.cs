using Photon.Pun;
using UnityEngine;
using UnityEngine.UI;

public class name : MonoBehaviourPunCallbacks
{
    public InputField 名字输入框;
    public string 名称;
    /// <summary>
    /// Key 名字 is read by 显示当前名称; Save writes it out immediately.
    /// </summary>
    public void 保存()
    {
        PlayerPrefs.SetString("名字", 名字输入框.text);
        PlayerPrefs.Save();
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
