using UnityEngine;

/// <summary>
/// Opens the creator's support page in the system browser.
/// </summary>
public class 跳转网页 : MonoBehaviour
{
    public void 跳转爱发电()
    {
        Application.OpenURL("https://afdian.net/a/example-user");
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
