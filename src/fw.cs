using Photon.Pun;
using UnityEngine;
using UnityEngine.UI;

public class fw : MonoBehaviour//抛弹链接
{
    public Transform sz;//设置子弹
    // Start is called before the first frame update
    void Start()
    {
        // Needs an object tagged "1" in the scene, otherwise Start throws.
        transform.parent = GameObject.FindGameObjectWithTag("1").transform;
    }

    // Update is called once per frame
    void Update()
    {
    }
}
