/*
 * Measures frames per second over windows of at least one unscaled second, so time scale and
 * pauses do not skew it. It shows the result to two decimals and colours it by range.
 */
using UnityEngine;
using UnityEngine.UI;

public class fps : MonoBehaviour
{
    public Text FpsText;
    private float time = 0;
    private int frameCount = 0;
    void Update()
    {
        time += Time.unscaledDeltaTime;
        frameCount++;
        if (time >= 1 && frameCount >= 1)
        {
            // For example, 61 frames in 1.01 s gives about 60.40, which shows white. A value of 18
            // shows yellow, and exactly 15 shows red because that test is strict.
            float fps = frameCount / time;
            time = 0;
            frameCount = 0;
            FpsText.text = "FPS:" + fps.ToString("f2");
            if (fps >= 20)
                FpsText.color = Color.white;
            else if (fps > 15)
                FpsText.color = Color.yellow;
            else
                FpsText.color = Color.red;
        }
    }
}
