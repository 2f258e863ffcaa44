using Photon.Pun;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Has no behaviour; 通知所有玩家关闭血量 removes it by type over RPC.
/// </summary>
public class 角色生命值 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
