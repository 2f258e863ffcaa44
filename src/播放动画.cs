using UnityEngine;

/// <summary>
/// Sets the Animator bool "t" to match field g when 播放 is called.
/// </summary>
public class 播放动画 : MonoBehaviour
{
    public Animator 动画;
    /// <summary>
    /// Copied into the Animator parameter "t" on each 播放 call.
    /// </summary>
    public bool g;
    public void 播放() {

        动画.enabled = true;
        if (!g)
        {
            动画.SetBool("t", false);
        }
        if (g)
        {
            动画.SetBool("t",true);
        }
        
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
