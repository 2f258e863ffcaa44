using UnityEngine;

/// <summary>
/// Opens the creator's profile page in the system browser; meant for a UI button.
/// </summary>
public class 快手网页跳转 : MonoBehaviour
{
    public void 跳转()
    {
        // OpenURL returns immediately and gives no result.
        Application.OpenURL("https://live.kuaishou.com/profile/example-user");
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
