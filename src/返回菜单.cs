using Photon.Pun;
using UnityEngine;
using UnityEngine.SceneManagement;

public class 返回菜单 : MonoBehaviour
{
    public void 返回()
    {
       // Loads by scene name, which must be in the build settings.
       SceneManager.LoadScene("大厅");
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
