/*
 * When the player enters, spawns a copy of snowBall at spawnLocation's position and rotation, then
 * destroys this trigger so it fires only once.
 */
using UnityEngine;
[System.Serializable]
public class snowballTrigger : MonoBehaviour
{
    public GameObject snowBall;
    public GameObject spawnLocation;
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            Debug.Log("Debug - snowball time :)");
            var snowballSpawn = (GameObject)Instantiate(snowBall, spawnLocation.gameObject.transform.position, spawnLocation.gameObject.transform.rotation);
            Destroy(gameObject);
        }
    }
}
