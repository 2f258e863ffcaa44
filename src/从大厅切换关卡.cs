using Photon.Pun;
using UnityEngine;
using UnityEngine.SceneManagement;

public class 从大厅切换关卡 : MonoBehaviour
{
    public void 切换()
    {
        // Loads by scene name, which must be in the build settings.
        SceneManager.LoadScene("单人游戏");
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
