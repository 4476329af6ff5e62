/*
 * Flips between two objects each time headBreak is called, showing one, hiding the other and
 * setting the linked Rotater's rotateSpeed to the matching speed.
 */
using UnityEngine;

public class onOff : MonoBehaviour
{
	public int onSpeed = 1;
	public int offSpeed = 1;

	public GameObject on;
	public GameObject off;
	
	public Rotater SwitchTarget;
	public GameObject target;
	public Transform thisTransform;
	
	public void Start () 
	{
		thisTransform = transform;
		target = GameObject.Find("Santa");
		
		this.gameObject.tag="breakBlock";
	}
	
	
	public void headBreak(){
		
		// With neither object active nothing changes, and with both active the on branch wins.
		if(on.gameObject.active){
			on.SetActiveRecursively(false);
			off.SetActiveRecursively(true);
			SwitchTarget.rotateSpeed = offSpeed;
			
			
		}else if(off.gameObject.active){
			on.SetActiveRecursively(true);
			off.SetActiveRecursively(false);
			SwitchTarget.rotateSpeed = onSpeed;
			
		}
		
	}
	
	
}
