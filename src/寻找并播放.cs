using Photon.Pun;
using UnityEngine;

public class 寻找并播放 : MonoBehaviourPunCallbacks
{
    public Animator 动画;
    public void 播放()
    {
        // Needs a scene object named 物体 with an Animator; replaced on every call.
        动画 = GameObject.Find("物体").GetComponent<Animator>();
        动画.enabled = true;
        动画.SetInteger("t", 0);
        动画.Play("");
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
