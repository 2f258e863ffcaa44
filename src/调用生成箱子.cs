using Photon.Pun;
using UnityEngine;

/// <summary>
/// Finds "生成位置" on each call and asks its 生成箱子 to spawn a box.
/// </summary>
public class 调用生成箱子 : MonoBehaviour
{
    public GameObject 角色;
    public void 调用() {
        角色 = GameObject.Find("生成位置");
        角色.GetComponent<生成箱子>().生成();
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
