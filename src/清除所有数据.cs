using Photon.Pun;
using UnityEngine;

public class 清除所有数据 : MonoBehaviour
{
    /// <summary>
    /// Erases all PlayerPrefs, including saved name and FPS setting, then quits.
    /// </summary>
    public void 清除()
    {
        PlayerPrefs.DeleteAll();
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
