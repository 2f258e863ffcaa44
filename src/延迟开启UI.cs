using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hides 关闭UI immediately at Start, then shows 开启UI five seconds later.
/// </summary>
public class 延迟开启UI : MonoBehaviour
{
    public List<GameObject> 开启UI;
    public List<GameObject> 关闭UI;
    // Start is called before the first frame update
    void Start()
    {
        // Runs before the Invoke, so objects in both lists end up shown after five seconds.
        关闭();
        Invoke("开启",5f);
    }

    public void 开启()
    {
        for (int i = 0; i < 开启UI.Count; i++)
        {
            开启UI[i].SetActive(true);
        }
    }
    public void 关闭()
    {
        for (int i = 0; i < 关闭UI.Count; i++)
        {
            关闭UI[i].SetActive(false);
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
