using Photon.Pun;
using System.Collections.Generic;
using UnityEngine;

public class 管理UI : MonoBehaviour
{
    public List<GameObject> 隐藏UI;
    public List<GameObject> 显示UI;

    /// <summary>
    /// Show and hide use separate lists; an object in both ends in whichever state ran last.
    /// </summary>
    public void 显示()
    {
        for (int i = 0; i < 显示UI.Count; i++)
        {
            显示UI[i].SetActive(true);
        }
    }
    public void 隐藏()
    {
        for (int i = 0; i < 隐藏UI.Count; i++)
        {
            隐藏UI[i].SetActive(false);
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
