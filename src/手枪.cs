using UnityEngine;

/// <summary>
/// Empty component, usable as a marker on the pistol object.
/// </summary>
public class 手枪 : MonoBehaviour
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
