/*
 * Turns the view from a touch joystick, but only on the client that owns this photonView. The
 * camera tilts up and down within ±90 degrees, and the player body turns left and right.
 */
using Photon.Pun;
using UnityEngine;

public class 摄像机控制 : MonoBehaviourPunCallbacks
{
    public Joystick Joystick;        //获取虚拟摇杆
    public float 灵敏度;        //视野转动的快慢感
    public Transform 玩家;      //玩家
    float 方向质量;         //讲你逻辑成向上的运动

    void Start()
    {
        Cursor.lockState = CursorLockMode.None;
        // This looks the joystick up by its scene object name, so it is found only if that name
        // matches.
        Joystick = GameObject.Find("Dynamic Joystick").GetComponent<Joystick>();           //赋值玩家摇杆
    }

    void Update()
    {
        if (!photonView.IsMine)
            return;

        if (photonView.IsMine)
        {
            旋转();
        }

    }

    public void 旋转()
    {
        //获取玩家水平和垂直的输入作为摇杆输入进行旋转
        float X = Joystick.Horizontal * 灵敏度 * Time.deltaTime;//获取X
        float Y = Joystick.Vertical * 灵敏度 * Time.deltaTime;//获取Y

        // Pitch builds up across frames. For example, 灵敏度 100, Vertical 0.5 and deltaTime 0.02
        // give Y = 1, which lowers 方向质量 by one degree.
        方向质量 -= Y;//把头像进行向上运动方向减去鼠标摇动距离给上下运动
        方向质量 = Mathf.Clamp(方向质量, -90, 90);//限制范围摇手机范围
        transform.localRotation = Quaternion.Euler(方向质量, 0, 0);//绕x轴向上旋转方向质量的数值
        // Yaw turns the player object and not this transform, so the camera follows the body's
        // heading.
        玩家.Rotate(Vector3.up * X);//绕玩家的Y轴进行相乘X
    }
}
