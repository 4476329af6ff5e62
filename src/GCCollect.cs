/*
 * Manages a collectible card whose saved state lives under the PlayerPrefs key "GC" plus GCNumber.
 * Start finds the scene objects by name and, when the card was already collected, marks the
 * present as used, reports the achievement again and tints the button. On a trigger hit by the
 * player, a collectable gold button adds currency, spawns an alert, sets the notice text, plays
 * the notification and saves, then destroys itself.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class GCCollect : MonoBehaviour
{
	public bool goldButton;
	
	public bool collectable;
	
	public int gotten;
	
	public int GCNumber;
	
	public string thisGC;
	
	public GameObject buttTexture;
	
	public GameObject currAlert;
	
	public GameObject currTracker;
	
	public present Present;
	
	public GameObject notification;
	
	public GameObject notTEXT;
	
	public void Start()
	{
		thisGC = "GC" + GCNumber;
		currTracker = GameObject.Find("currecnyTracker");
		notification = GameObject.Find("ezGC_notification");
		notTEXT = GameObject.Find("gcText");
		// The current value of gotten is the fallback when the key is missing.
		gotten = PlayerPrefs.GetInt(thisGC, gotten);
		if (gotten == 1)
		{
			collectable = false;
			Present.isUsed();
			GameCenterBinding.reportAchievement("pm" + GCNumber, 100f);
			// Each channel is changed on a fresh read of the material colour, giving an RGBA of
			// (0, 0.5, 1, 0.5).
			Color color = buttTexture.gameObject.renderer.material.color;
			color.r = 0f;
			buttTexture.gameObject.renderer.material.color = color;
			Color color2 = buttTexture.gameObject.renderer.material.color;
			color2.g = 0.5f;
			buttTexture.gameObject.renderer.material.color = color2;
			Color color3 = buttTexture.gameObject.renderer.material.color;
			color3.b = 1f;
			buttTexture.gameObject.renderer.material.color = color3;
			Color color4 = buttTexture.gameObject.renderer.material.color;
			color4.a = 0.5f;
			buttTexture.gameObject.renderer.material.color = color4;
		}
	}
	
	public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("Player"))
		{
			// collectable is only ever cleared in Start, so its starting true value has to come
			// from the inspector.
			if (goldButton && collectable)
			{
				CurrencyTracker component = currTracker.GetComponent<CurrencyTracker>();
				component.add1();
				GameObject alert = UnityEngine.Object.Instantiate(currAlert, transform.position, transform.rotation) as GameObject;
				GameCenterBinding.reportAchievement("pm" + GCNumber, 100f);
				(notTEXT.GetComponent(typeof(TextMesh)) as TextMesh).text = "Found \n Adventure Card " + GCNumber;
				notify();
				gotten = 1;
				PlayerPrefs.SetInt(thisGC, gotten);
				// The flag is saved before the object is destroyed, so the next Start sees gotten
				// equal to 1.
				UnityEngine.Object.Destroy(gameObject);
			}
		}
	}
	
	public void notify()
	{
		// The in and out tweens are started one after the other in the same call.
		iTweenEvent.GetEvent(notification, "in").Play();
		iTweenEvent.GetEvent(notification, "out").Play();
	}
	
	public void Main()
	{
	}
}
