/*
 * Handles a projectile's trigger hits. Players get an ApplyDamage broadcast, and breakable blocks
 * and destroyer objects spawn a boom effect and remove the bullet. Other hits leave a particle
 * poof and remove the bullet after 3.5 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bulletBaddie : MonoBehaviour {
  
public int damage = 1;
public GameObject particlePoof;
public GameObject baddieBlastPoof;
public GameObject boomPoof;

public virtual IEnumerator OnTriggerEnter(Collider other){
    if(other.gameObject.CompareTag("Player"))
    {
    // BroadcastMessage reaches ApplyDamage on the player object and all its children.
    other.gameObject.BroadcastMessage("ApplyDamage", damage);
   
    }
    
   if(other.gameObject.CompareTag("breakBlock"))
   {
   GameObject poofOne = (GameObject)Instantiate(boomPoof, transform.position, Quaternion.identity);
    yield return new WaitForSeconds(0.5f);
    Destroy(this.gameObject);
   }
    
    if(other.gameObject.CompareTag("destroyer"))
    {
    GameObject explode = (GameObject)Instantiate(boomPoof, transform.position, Quaternion.identity);
    Destroy(this.gameObject);   
    }
    
    GameObject poofOne2 = (GameObject)Instantiate(particlePoof, transform.position, Quaternion.identity);
    yield return new WaitForSeconds(3.5f);
    Destroy(this.gameObject);
   }
}
