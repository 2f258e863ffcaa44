using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Ragdoll bodies stay frozen, trigger-only colliders until kill hands them to physics.
/// </summary>
public class 布娃娃 : MonoBehaviour
{
    public List<Rigidbody> 刚体;
    // Start is called before the first frame update
    void Start()
    {
        // Every listed Rigidbody needs a BoxCollider on the same object, or GetComponent returns
        // null here.
        for (var i = 0;i< 刚体.Count;i++)
        {
            刚体[i].GetComponent<BoxCollider>().isTrigger = true;
            刚体[i].isKinematic = true;
        }
    }

    /// <summary>
    /// Reverses Start: solid colliders plus non-kinematic bodies let the ragdoll fall.
    /// </summary>
    public void kill()
    {
        for (var i = 0; i < 刚体.Count; i++)
        {
            刚体[i].GetComponent<BoxCollider>().isTrigger = false;
            刚体[i].isKinematic = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
