using UnityEngine;

/// <summary>
/// Plays the assigned AudioSource from the start each time 播放 is called.
/// </summary>
public class 播放音频 : MonoBehaviour
{
    public AudioSource 音频;
    public void 播放()
    {
        音频.Play();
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
