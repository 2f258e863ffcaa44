using UnityEngine;

/// <summary>
/// Enables the Animator and plays the state given by the empty name.
/// </summary>
public class 播放 : MonoBehaviour
{
    public Animator 动画;
    public void 开始播放()
    {
        // Enabling comes first so the Play call acts on a running Animator.
        动画.enabled = true;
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
