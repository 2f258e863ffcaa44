using UnityEngine;

public class 调用显示枪械 : MonoBehaviour
{
    public GameObject 物体;
    public void 调用()
    {
        // 物体 must carry a 管理UI; only its show list is activated.
        物体.GetComponent<管理UI>().显示();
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
