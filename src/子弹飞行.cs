using Photon.Pun;
using UnityEngine;

public class 子弹飞行 : MonoBehaviour       //子弹前进脚本
{
    public float 飞行速度;      //子弹飞行速度
    public Rigidbody 刚体;      //子弹刚体
    private void Start()
    {
        // One push in the default Force mode, so the resulting speed depends on the rigidbody's
        // mass.
        刚体.AddForce(transform.forward * 飞行速度);      //把刚体往前推,进行射击行为
    }
    // Update is called once per frame
    void Update()
    {
    }
}
