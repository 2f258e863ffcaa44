using UnityEngine;

/// <summary>
/// Empty component that only marks an object.
/// </summary>
public class 伤害衰减 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
