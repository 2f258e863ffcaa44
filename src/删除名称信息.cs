using Photon.Pun;
using UnityEngine;

public class 删除名称信息 : MonoBehaviour
{
    /// <summary>
    /// Removes only the saved name, keeping other preferences, then quits.
    /// </summary>
    public void 删除()
    {
        PlayerPrefs.DeleteKey("名字");
        Application.Quit();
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
