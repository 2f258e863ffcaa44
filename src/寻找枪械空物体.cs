using UnityEngine;

/// <summary>
/// Deactivates the first object found with tag "物体" when 寻找 is called.
/// </summary>
public class 寻找枪械空物体 : MonoBehaviour
{
    public GameObject 物体;
    public void 寻找()
    {
         // Once this deactivates the object, later tag lookups no longer see it, so it is kept.
         if (物体 == null)
             物体 =GameObject.FindGameObjectWithTag("物体");
        物体.SetActive(false);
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
