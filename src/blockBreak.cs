/*
 * Tags its object as a breakable block and finds the "dude" object at start. It offers two
 * coroutines that remove the block with a poof: fireBreath calls dude's scoreKeeper and removes
 * the block almost at once, while headBreak waits four seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class blockBreak : MonoBehaviour
{
    public GameObject particlePoof;
    public GameObject blockSpawn;
    public Transform thisTransform;
    public GameObject target; 
    
    public virtual void Start()
    {
    thisTransform = transform;
    target = GameObject.Find("dude");
    // The tag is set here so that bullets checking for breakBlock react to this block.
    gameObject.tag = "breakBlock";
    }
    
    //breaks block by fire   
    public IEnumerator fireBreath()
    {
    
    scoreKeeper someScript = (scoreKeeper)target.GetComponent(typeof(scoreKeeper));
    GameObject poofOne = (GameObject)Instantiate(particlePoof, transform.position, Quaternion.identity);
    someScript.blockPoint20();
    yield return new WaitForSeconds(0.1f);
    Destroy(this.gameObject);
    }
    
    //breaks block after a certain time has passed, from a head hit
    public IEnumerator headBreak()
    {
    yield return new WaitForSeconds(4f);
    GameObject poofOne = (GameObject)Instantiate(particlePoof, transform.position, Quaternion.identity);
    yield return new WaitForSeconds(0.2f);
    Destroy(this.gameObject);
    }
    
  }
