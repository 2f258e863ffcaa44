/*
 * Moves a networked player with a CharacterController, driven by a fixed on-screen joystick, and
 * only on the owning client. Start switches on the camera for the owner only, and Update then
 * drives MoveController each frame while connected.
 */
using Photon.Pun;
using UnityEngine;

public class 走路 : MonoBehaviourPunCallbacks
{
    public Joystick Joystick;   //获取虚拟按键
    public float 速度;     //速度
    public CharacterController 玩家控制器; //获取玩家控制器的CharacterController组件

    float g = 10;       //重力
    Vector3 方向;       //行走方向

    public GameObject Camera;   //获取摄像机
    //用来控制玩家移动
    void Update()
    {
        // Together with the next test, this means nothing moves when Photon is not connected.
        if (!photonView.IsMine && PhotonNetwork.IsConnected)
            return;

        if (photonView.IsMine && PhotonNetwork.IsConnected)
        {
            MoveController();
        }
    }

    //控制器
    public void MoveController()
    {

        float x = 0;                //x轴方向
        float z = 0;               //z铀方向-注意这里不要把y定义出来

        //判断玩家是否在地面上
        if (玩家控制器.isGrounded)
        {
            //获取玩家在水平和垂直轴的输入
            x = Joystick.Horizontal;
            z = Joystick.Vertical;

            // On the ground, 方向 is rebuilt from the joystick, which resets the falling speed that
            // was built up.
            方向 = transform.right * x + transform.forward * z;
            // When grounded, the controller moves twice in one frame: here for the input, and
            // again below with gravity added.
            玩家控制器.Move(方向 * 速度 * Time.deltaTime);
        }

        //实现玩家落地运动
        方向.y -= g * Time.deltaTime;

        //实现玩家的前后左右移动
        玩家控制器.Move(方向 * 速度 * Time.deltaTime);
    }

    /// <summary>
    /// The joystick is found by its scene object name, and each client's camera stays active only
    /// on its own player.
    /// </summary>
    void Start()
    {
        Joystick = GameObject.Find("Fixed Joystick").GetComponent<Joystick>(); //获取虚拟按钮

        if (!photonView.IsMine)
        {
            Camera.SetActive(false);
        }

        if (photonView.IsMine)
        {
            Camera.SetActive(true);
        }
    }
}
