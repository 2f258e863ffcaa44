using UnityEngine;

public class 锁定帧数 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }
    /// <summary>
    /// Awake runs before any Start, so the 60 FPS cap applies from the first frame.
    /// </summary>
    public void Awake()
    {
        // Ignored while vSync is on.
        Application.targetFrameRate = 60;
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
