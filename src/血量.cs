/*
 * Tracks a networked HP value and turns it into blood effects and death. The owning copy streams
 * HP to the others and checks it each frame in Update. At exactly 50 HP it spawns three blood
 * prefabs each second and queues 流血死亡 six seconds later. At zero or below it spawns ten blood
 * prefabs and a corpse prefab, then destroys the object over the network.
 */
using UnityEngine;
using Photon.Pun;

public class 血量 : MonoBehaviour,IPunObservable
{
   
    
    public float HP;
    
       // Start is called before the first frame update
    void Start()
    {
        

    }
    /// <summary>
    /// Seconds counted while HP sits at 50; it is reset to zero after each burst of blood.
    /// </summary>
    float 每秒执行;
    // Update is called once per frame
    void Update()
    {
        // Only the owner's copy bleeds and dies; the other copies take its HP and the owner's
        // network destroy.
        if (!GetComponent<PhotonView>().IsMine)
            return;

        // The test is exact equality, so an HP of 49.5 or 50.5 never starts the bleeding timer.
        if (HP==50)
        {

            每秒执行 += Time.deltaTime;
             if (每秒执行>=1)
             {
                PhotonNetwork .Instantiate("血块",gameObject.transform.position,Quaternion.identity,0);
                PhotonNetwork .Instantiate("血块",gameObject.transform.position,Quaternion.identity,0);
                PhotonNetwork .Instantiate("血块",gameObject.transform.position,Quaternion.identity,0);
                // Each burst queues its own call, so a burst at 1 s runs 流血死亡 at 7 s even if HP
                // has left 50 by then.
                Invoke("流血死亡",6);
                每秒执行 = 0;
            }
        }
        if (HP<=0)
        {
            PhotonNetwork.Instantiate("血块", gameObject.transform.position, Quaternion.identity, 0);
            PhotonNetwork.Instantiate("血块", gameObject.transform.position, Quaternion.identity, 0);
            PhotonNetwork.Instantiate("血块", gameObject.transform.position, Quaternion.identity, 0);
            PhotonNetwork.Instantiate("血块", gameObject.transform.position, Quaternion.identity, 0);
            PhotonNetwork.Instantiate("血块", gameObject.transform.position, Quaternion.identity, 0);
            PhotonNetwork.Instantiate("血块", gameObject.transform.position, Quaternion.identity, 0);
            PhotonNetwork.Instantiate("血块", gameObject.transform.position, Quaternion.identity, 0);
            PhotonNetwork.Instantiate("血块", gameObject.transform.position, Quaternion.identity, 0);
            PhotonNetwork.Instantiate("血块", gameObject.transform.position, Quaternion.identity, 0);
            PhotonNetwork.Instantiate("血块", gameObject.transform.position, Quaternion.identity, 0);
            PhotonNetwork.Instantiate("死掉的天光", gameObject.transform.position, Quaternion.identity, 0);
            // A network destroy removes the object on every client, so non-owner copies only need
            // the synced HP.
            PhotonNetwork.Destroy(gameObject);
        }


    }
   /// <summary>
   /// Public, so it can be called directly; it repeats the death effects of the HP&lt;=0 branch
   /// whatever the current HP is.
   /// </summary>
   public void 流血死亡()
    {
        PhotonNetwork.Instantiate("血块", gameObject.transform.position, Quaternion.identity, 0);
        PhotonNetwork.Instantiate("血块", gameObject.transform.position, Quaternion.identity, 0);
        PhotonNetwork.Instantiate("血块", gameObject.transform.position, Quaternion.identity, 0);
        PhotonNetwork.Instantiate("血块", gameObject.transform.position, Quaternion.identity, 0);
        PhotonNetwork.Instantiate("血块", gameObject.transform.position, Quaternion.identity, 0);
        PhotonNetwork.Instantiate("血块", gameObject.transform.position, Quaternion.identity, 0);
        PhotonNetwork.Instantiate("血块", gameObject.transform.position, Quaternion.identity, 0);
        PhotonNetwork.Instantiate("血块", gameObject.transform.position, Quaternion.identity, 0);
        PhotonNetwork.Instantiate("血块", gameObject.transform.position, Quaternion.identity, 0);
        PhotonNetwork.Instantiate("血块", gameObject.transform.position, Quaternion.identity, 0);
        PhotonNetwork.Instantiate("死掉的天光", gameObject.transform.position, Quaternion.identity, 0);
        PhotonNetwork.Destroy(gameObject);
    }
    public void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info)
    {
        if(stream.IsWriting)
        {
            stream.SendNext(HP);
        }
        else
        {
            // Readers overwrite HP with the owner's value; the cast matches the float the writer
            // sends.
            HP= (float)stream.ReceiveNext();
        }
    }
}
