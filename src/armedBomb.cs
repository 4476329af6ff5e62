/*
 * Plays the armed animation, then after 1.3 seconds spawns a particle poof and hides the bomb's
 * renderer, removing the whole object half a second later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class armedBomb : MonoBehaviour
{
    public GameObject particlePoof; 
    public GameObject bombHide;
    public GameObject cam2;
  
    
   public IEnumerator Start()
    {
    this.animation.Play("armed");
    yield return new WaitForSeconds(1.3f);
     GameObject poofOne = (GameObject)Instantiate(particlePoof, transform.position, Quaternion.identity);
     bombHide.gameObject.renderer.enabled = false;
        yield return new WaitForSeconds(0.5f);
     Destroy(this.gameObject);
    }
    
}
