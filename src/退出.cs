using UnityEngine;

/// <summary>
/// Closes the application; Application.Quit is ignored in the editor.
/// </summary>
public class 退出 : MonoBehaviour
{
    public void Quit()
    {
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
