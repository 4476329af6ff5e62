/*
 * Sends OnDeath to anything entering the trigger, and on the worldMap scene also sends spawn;
 * objects without those handlers ignore the messages.
 */
using UnityEngine;

public class triggerDeath : MonoBehaviour
{
	public int damage = 3;

	public void OnTriggerEnter (Collider other)
	{
		other.gameObject.SendMessage ("OnDeath", SendMessageOptions.DontRequireReceiver);
		
		if(Application.loadedLevelName == "worldMap"){
			
			other.gameObject.SendMessage ("spawn", SendMessageOptions.DontRequireReceiver);
		
		}
	}
}
