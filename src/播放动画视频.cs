using UnityEngine;

/// <summary>
/// Enables the Animator on the scene object named "物体", sets "t" to 1 and plays.
/// </summary>
public class 播放动画视频 : MonoBehaviour
{
    public Animator 动画;
    public void 播放() {
        动画.enabled = true;
        动画.SetInteger("t",1);
        动画.Play("");
    }
    // Start is called before the first frame update
    void Start()
    {
        // Replaces any Inspector assignment; an object named "物体" must exist at Start.
        动画 = GameObject.Find("物体").GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
