using UnityEngine;

public class 获取 : MonoBehaviour
{
    public void 获取生成位置()
    {
        
    }
    // Start is called before the first frame update
    void Start()
    {
        // The method has no body, so this call has no effect.
        获取生成位置();
    }

    // Update is called once per frame
    void Update()
    {       
    }
}
