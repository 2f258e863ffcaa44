/*
 * A networked projectile that removes itself on its first contact. If the object it touches has
 * the 姥爷tg tag, that object's 血量.HP first loses 伤害值.
 */
using Photon.Pun;
using UnityEngine;

public class 伤害 : MonoBehaviourPunCallbacks
{
    public float 伤害值=45;
    public float se;
    private void OnCollisionStay(Collision collision)//撞到执行方法
    {
        if (collision.gameObject.tag =="姥爷tg")//对话玩家
        {
            collision.gameObject.GetComponent<血量>().HP -= 伤害值;//角色
            PhotonNetwork.Destroy(gameObject);//撞到删除本身物体
            return;
        }
        // Any other contact also destroys the projectile, so nothing survives a collision.
        PhotonNetwork.Destroy(gameObject);//撞到删除本身物体
    }
    private void Start()
    {
    }
    private void Update()
    {
    }
}
