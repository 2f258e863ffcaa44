using UnityEngine;

/// <summary>
/// Activates the first object found with tag "物体" when 寻找 is called.
/// </summary>
public class 寻找枪械 : MonoBehaviour
{
    public GameObject 手枪;
    public void 寻找()
    {
        // FindGameObjectWithTag only returns active objects, so the object found once (or set in
        // 手枪) is kept to show it again once hidden.
        if (手枪 == null)
            手枪 = GameObject.FindGameObjectWithTag("物体");
        手枪.SetActive(true);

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
