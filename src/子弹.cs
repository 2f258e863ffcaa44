using System.Linq;
using UnityEngine;

public class 子弹 : MonoBehaviour
{
    public GameObject[] 子弹E = new GameObject[0];
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // FindGameObjectsWithTag returns only active objects, so the bullets found before and
        // since deactivated are kept for SZ to reactivate.
        子弹E = GameObject.FindGameObjectsWithTag("子弹").Concat(子弹E.Where(b => b != null && !b.activeSelf)).ToArray();
    }
    public void SZ()
    {

        for (int i = 0; i < 子弹E.Length; i++)
        {
            子弹E[i].SetActive(true);
        }
    }
}
