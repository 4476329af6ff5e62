/*
 * Handles pickups the player touches, with flags choosing the effect: hearts, costumes, sled,
 * mount, candy or collectable presents. Start builds a save key from jigNumber and the gotoLevel
 * string in PlayerPrefs. If that key holds 1, the present is marked as already collected and every
 * renderer in its hierarchy is tinted translucent blue. On touch, each set flag sends its message
 * to the player and several flags can fire together. Presents store 1 under the key, so later
 * loads treat them as collected.
 */
using UnityEngine;

public class triggerpresent : MonoBehaviour
{
	public bool present;
	public bool candy;
	public bool heart;
	public bool vheart;
	public bool collectable;
	public bool dragonCustume;
	public bool mount;
	public int gotten;
	public int  jigNumber;
	public string thisJig;
	public string gotoLevel;
	public GameObject  soulPoof;
	public GameObject  thePoof;
	public bool submarine;
	public bool coptor;
	public bool sled;
	public bool powerDown;
	public GameObject lightNorm;
	public GameObject lightAlt;
	public bool snowSwitchOn;
	public bool snowSwitchOff;
	public GameObject snow;
	
	void Start (){
		
			gotoLevel = PlayerPrefs.GetString("gotoLevel");
			// For example, jigNumber 3 with gotoLevel "level2" gives the key "jig3level2", so each
			// level keeps its own presents.
			thisJig = "jig" + jigNumber + gotoLevel;
		
		// A present saved as collected in an earlier play is read back, so it scores without
		// counting the key again.
		gotten = PlayerPrefs.GetInt(thisJig, gotten);
		if (gotten == 1){
			
			collectable = false;
			
			// GetComponentsInChildren includes this object's own Transform, so the root is tinted
			// too, and each of these transforms needs a renderer.
			Transform[] trans = gameObject.GetComponentsInChildren<Transform>();
			
			for(int i = 0; i <trans.Length;i ++)
			{
			
				Color color = trans[i].transform.renderer.material.color;
				color.r = 0;
				color.g = .5f;
				color.b = 1;
				color.a = .5f;
				trans[i].transform.renderer.material.color = color;
			}
		
		}
		
	}

	public void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.CompareTag("Player"))
		{
			if(heart){
				other.gameObject.SendMessage( "heart" );
				GameObject poofOne =  Instantiate(thePoof, transform.position, transform.rotation) as GameObject;
				Destroy(gameObject);
			}
			if(vheart){
				other.gameObject.SendMessage( "vheart" );
				GameObject poofOne =  Instantiate(thePoof, transform.position, transform.rotation) as GameObject;
				Destroy(gameObject);
			}
			if(submarine){
				
				altLight();
				if(snowSwitchOff){
					snowOff();
				}
				
				other.gameObject.SendMessage( "submarineCostume" );
				Destroy(gameObject);
			}
			// Unlike the other pickups, coptor does not destroy this object, so it can be
			// triggered again.
			if(coptor){
				other.gameObject.SendMessage( "coptorCostume" );
			}
			if(sled){
				other.gameObject.SendMessage( "sled");
				Destroy(gameObject);
			}
			if(dragonCustume){
				other.gameObject.SendMessage( "dragonCostume" );
				other.gameObject.SendMessage ("setDragonGame");
				Destroy(gameObject);
			}
			if(powerDown){
				
				if(snowSwitchOn){
					normalLight();
					snowOn();
				}
				
				other.gameObject.SendMessage( "nodragonCostume" );
				Destroy(gameObject);
			}
			// Only mount, candy and the two present cases form one else-if chain, so a mount
			// pickup skips candy and present handling.
			if(mount){
				other.gameObject.SendMessage( "mount" );
				Destroy(gameObject);
			}
			
			else if(candy){
				
			
				other.gameObject.SendMessage( "Candy" );
	
				GameObject poofOne =  Instantiate(thePoof, transform.position, transform.rotation) as GameObject;
				GameObject poofTwo =  Instantiate(soulPoof, transform.position, transform.rotation) as GameObject;
				Destroy(gameObject);
				
			}else if(present && collectable){
				
				other.gameObject.SendMessage( "Present" );
				GameObject poofOne =  Instantiate(thePoof, transform.position, transform.rotation) as GameObject;
				GameObject poofTwo =  Instantiate(soulPoof, transform.position, transform.rotation) as GameObject;
				gotten = 1;
				PlayerPrefs.SetInt(thisJig,gotten);
				
				Destroy(gameObject);
			}else if(present && collectable == false){
				
				GameObject poofOne =  Instantiate(thePoof, transform.position, transform.rotation) as GameObject;
				GameObject poofTwo =  Instantiate(soulPoof, transform.position, transform.rotation) as GameObject;
				
				other.gameObject.SendMessage( "PresentnotCollected" );
				gotten = 1;
				PlayerPrefs.SetInt(thisJig,gotten);
			
				
				Destroy(gameObject);
				
			}
			
			
			
			
			
		}
	}
	
	public void normalLight ()
	{
		lightNorm.gameObject.SetActiveRecursively(true);
		lightAlt.gameObject.SetActiveRecursively(false);
		
		
	}

	public void altLight ()
	{
		lightNorm.gameObject.SetActiveRecursively(false);
		lightAlt.gameObject.SetActiveRecursively(true);
		
	}
	
	/// <summary>
	/// snowOff and snowOn look the snow object up by name on each call, so a scene that uses these
	/// flags needs an object named snow.
	/// </summary>
	public void snowOff ()
	{
		snow = GameObject.Find("snow");
		snow.gameObject.particleEmitter.emit = false;
		
	}
	
	public void snowOn ()
	{
		snow = GameObject.Find("snow");
		snow.gameObject.particleEmitter.emit = true;
		
	}
}
