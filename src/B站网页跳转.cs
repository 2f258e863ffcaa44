using UnityEngine;

public class B站网页跳转 : MonoBehaviour
{
    /// <summary>
    /// Public so a UI button event can call it; opens a fixed web page.
    /// </summary>
    public void 跳转()
    {
        Application.OpenURL("https://profile.example/creator/");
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
