using UnityEngine;
using UnityEngine.UI;

public class fps是否开启 : MonoBehaviour
{
    public Toggle 是否开启;
    public string 是否;
    // Start is called before the first frame update
    void Start()
    {
        // Seeds the saved value from the inspector string only on first run; an existing saved
        // choice is kept.
        if (!PlayerPrefs.HasKey("是否开启"))
        { PlayerPrefs.SetString("是否开启", 是否); }
        // The toggle takes the saved choice: "是" on, "否" off.
        是否开启.isOn = PlayerPrefs.GetString("是否开启") == "是";
    }

    // Update is called once per frame
    void Update()
    {
        // From the saved choice taken at Start, the toggle's state is written to prefs each frame,
        // so the later checks on 是否 leave it unchanged.
        if (PlayerPrefs.HasKey("是否开启"))//如果有
        {
            if (!是否开启.isOn)
            {
                是否 = "否";
                PlayerPrefs.SetString("是否开启", 是否);
            }
            if (是否开启.isOn)
            {
                是否 = "是";
                PlayerPrefs.SetString("是否开启", 是否);
            }
            if (是否 == "是")
            {
                是否开启.isOn = true;
            }
            if (是否 == "否")
            {
                是否开启.isOn = false;
            }
        }
    }
}
