using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hides every listed object at Start; 物体 is not used.
/// </summary>
public class 默认隐藏 : MonoBehaviour
{
    public List<GameObject> 隐藏UI;
    public GameObject 物体;
   
    // Start is called before the first frame update
    void Start()
    {
        for(int i = 0; i < 隐藏UI.Count; i++)
        {
            隐藏UI[i].SetActive(false);
        }
    }

   
        // Update is called once per frame
        void Update()
    {
       
    }
}
