using UnityEngine;

public class gun : MonoBehaviour
{
    public GameObject guns;
    // Start is called before the first frame update
    void Start()
    {
    }
    /// <summary>
    /// Activates whichever object an ip component last assigned to guns.
    /// </summary>
    public void k()
    {
        guns.SetActive(true);
    }
    // Update is called once per frame
    void Update()
    {
    }
}
