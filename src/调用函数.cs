using Photon.Pun;
using UnityEngine;

public class 调用函数 : MonoBehaviourPunCallbacks
{
    public GameObject 角色;
    public void 调用() {
        // Looked up again on each call, so the value from Start is replaced.
        角色 = GameObject.Find("生成位置");
        // The "生成位置" object must carry a 生成物体 component.
        角色.GetComponent<生成物体>().生成();
    }
    // Start is called before the first frame update
    void Start()
    {
        角色 = GameObject.Find("生成位置");
    }

    // Update is called once per frame
    void Update()
    {

    }
}
