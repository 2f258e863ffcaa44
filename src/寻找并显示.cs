using UnityEngine;

/// <summary>
/// Looks up the object named "手枪" and activates it six seconds after Start.
/// </summary>
public class 寻找并显示 : MonoBehaviour
{
    public GameObject 物体;
    public void 显示()
    {
        // Find sees active objects only, so an inactive pistol is the one set in 物体.
        if (物体 == null)
            物体 = GameObject.Find("手枪");
        物体.SetActive(true);
    }
    // Start is called before the first frame update
    void Start()
    {
        // The string must match the method name exactly; renaming 显示 silently breaks this Invoke.
        Invoke("显示",6f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
