using UnityEngine;

public class 子弹 : MonoBehaviour
{
    public GameObject[] 子弹E;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // FindGameObjectsWithTag returns only active objects, so SZ reactivates only ones found
        // while active.
        子弹E = GameObject.FindGameObjectsWithTag("子弹");
    }
    public void SZ()
    {

        for (int i = 0; i < 子弹E.Length; i++)
        {
            子弹E[i].SetActive(true);
        }
    }
}
