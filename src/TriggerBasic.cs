/*
 * Hides item1 at start; a Player-tagged collider entering ends the level through endStuff's
 * beatLevel, removes this trigger and reveals item1.
 */
using UnityEngine;

public class TriggerBasic : MonoBehaviour
{

    public GameObject item1;
    public GameObject item2;
    public GameObject endStuff;

    // Use this for initialization
    void Start()
    {
         item1.SetActiveRecursively(false); 
    }


    public void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.CompareTag("Player"))
        {
            var beatLevelScript = (beatLevel)endStuff.GetComponent(typeof(beatLevel));
            // The coroutine runs on beatLevelScript, so it outlives this object's destruction.
            beatLevelScript.StartCoroutine(beatLevelScript.endLevel());

            Destroy(gameObject);
            item1.SetActiveRecursively(true); 
        }

   }
}
