using Photon.Pun;
using UnityEngine;

/// <summary>
/// Forwards to 生成子弹 on the object named "子弹生成".
/// </summary>
public class 调用生成子弹 : MonoBehaviour
{
    public GameObject 子弹生成位置;
    public void 生成()
    {
        // Throws if "子弹生成" was missing at Start or has no 生成子弹.
        子弹生成位置.GetComponent<生成子弹>().生成();
    }
    // Start is called before the first frame update
    void Start()
    {
        子弹生成位置 = GameObject.Find("子弹生成");
    }

    // Update is called once per frame
    void Update()
    {

    }
}
