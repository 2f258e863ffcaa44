using UnityEngine;
using Photon.Pun;

/// <summary>
/// Renames only the locally owned character to the name saved in PlayerPrefs.
/// </summary>
public class 更换人物名称 : MonoBehaviourPunCallbacks
{
   public string 名字;
    // Start is called before the first frame update
    void Start()
    {
        if (photonView .IsMine)
        {
            // GetString returns an empty string when "名字" was never saved.
            gameObject.name = PlayerPrefs.GetString("名字");
        }
       
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
