using UnityEngine;

public class ip : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame; with several ip objects, the last one updated wins.
        GameObject.FindGameObjectWithTag("item1").GetComponent<gun>().guns = gameObject;
    }
}
