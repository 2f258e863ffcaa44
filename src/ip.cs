using UnityEngine;

public class ip : MonoBehaviour
{
    GameObject gun;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame; with several ip objects, the last one updated wins.
        gun = this.gameObject;
        GameObject.FindGameObjectWithTag("item1").GetComponent<gun>().guns = gun;
    }
}
