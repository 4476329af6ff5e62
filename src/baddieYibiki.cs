/*
 * Runs one enemy: while shot is false, Update moves it each frame by the first set flag in the
 * order follows, oneWayLeft, oneWayRight, oneWayStop, flightPath. walkLeft and walkRight switch
 * the direction flags, and attack plays an animation and then fires through shooter. snowball and
 * fireBreath take damage from health; the first hit that takes it below 1 sets shot, plays
 * effects, scores through the scoreKeeper on the object named "dude" and destroys the enemy. Start
 * deactivates the object unless test is set, so it stays hidden until something reactivates it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class baddieYibiki : MonoBehaviour {
	
	public bool follows;
	public bool oneWayLeft;
	public bool oneWayRight;
	public bool oneWayStop;
	public bool flightPath;
	public bool boss;
	public bool mount;
	
	public int health = 1;
	public GameObject particlePoof;
	
	public GameObject targetA;	
	public GameObject targetB;	
	public float speed = 0.1f;
	
	public Rigidbody mover;
	public Animation animationTarget;
	public bool shot;
	
	public AudioSource baddieHitSound; 
	
	public GameObject self;
	public GameObject flatPoof;
	public GameObject baddieTrigger;
	
	public GameObject PartBurned;
	
	public bool test = false;
	
	public projectileTurret shooter;
	public bool scorpion;
	public bool yibiki;
	
    public GameObject target;
    public int smoothTime = 2;
    public float xOffset = 1f;
    public float yOffset = 1f;

    private Transform thisTransform;
    private Vector2 velocity;

	
	 public void Start () 
	{
		// Layer 2 ranks above the default layer 0 used by "run", so when both play, the attack
		// animation takes priority.
		animationTarget["attack"].layer = 2;
		if (!test)
			gameObject.SetActiveRecursively(false);
		thisTransform = transform;
		// The player object named "dude" is also read by snowball and fireBreath to find its
		// scoreKeeper.
		target = GameObject.Find("dude");
		if (flightPath)
		{
			animationTarget.animation["run"].speed = 1f;
			animationTarget.animation["run"].wrapMode = WrapMode.PingPong;
			animationTarget.animation["attack"].wrapMode = WrapMode.PingPong;
		}
	}
	
	public IEnumerator attack () 
	{
		if (yibiki)
		{
			animationTarget.Play("attack");
			yield return new WaitForSeconds(0.5f);
			shooter.shooting();
		}
		if (scorpion)
		{
			animationTarget.Blend("attack");
			yield return new WaitForSeconds(0.8f);
			shooter.shooting();
		}
	}
	
	 public void Update () 
	{
		if (!shot)
		{
			if (follows)
			{
				// If the two x positions are exactly equal, neither branch runs and the enemy
				// stays put that frame.
				if (target.transform.position.x > thisTransform.position.x)
				{
		          	animationTarget.Play("run");
					// smoothTime acts as a speed in units per second: at 2 and 60 frames per
					// second, each frame moves about 0.033 units.
					transform.position += new Vector3(smoothTime, 0, 0) * Time.deltaTime;
					transform.eulerAngles = new Vector3(0,90,0);
				}
				if (target.transform.position.x < thisTransform.position.x)
				{
					transform.position += new Vector3(0 - smoothTime, 0, 0) * Time.deltaTime;
		  			animationTarget.Play("run");
					transform.eulerAngles = new Vector3(0,270,0);
				}
			}
			else if (oneWayLeft)
			{	
				transform.position += new Vector3(0 - smoothTime, 0, 0) * Time.deltaTime;
		  		animationTarget.Play("run");
				animationTarget.animation["run"].wrapMode = WrapMode.PingPong;
				animationTarget.animation["run"].speed = 1f;
			}
			else if (oneWayRight)
			{
				transform.position += new Vector3(0, 0, 0) * Time.deltaTime;
				transform.position += new Vector3(smoothTime, 0, 0) * Time.deltaTime;
		  		animationTarget.Play("run");
				animationTarget.animation["run"].wrapMode = WrapMode.PingPong;
				// A negative speed plays "run" backwards while moving right.
				animationTarget.animation["run"].speed = -1f;
			}
			else if (oneWayStop)
				transform.position += new Vector3(0, 0, 0) * Time.deltaTime;
			else if (flightPath)
			{
		    	// f runs from 1 down to 0 and back, so the enemy swings between targetA and
		    	// targetB. With speed 0.1, one full cycle takes 10 seconds: at 0 s it is at
		    	// targetA and at 5 s at targetB.
		    	var f = (Mathf.Cos(Time.time * speed * 2 * Mathf.PI) * 0.5f + 0.5f);
				transform.position = targetA.transform.position * f + targetB.transform.position * (1-f);
			}
		}
	}
	
	 public void flyRight () 
	{
		animationTarget.Play("Take 001");
		transform.eulerAngles = new Vector3(0,270,0);
	}
	
	 public void flyLeft () 
	{
		animationTarget.Play("Take 001");
		transform.eulerAngles = new Vector3(0,90,0);
	}
	
	 public IEnumerator walkRight ()
	{
		if (scorpion)
		{	
			// A scorpion first holds still for 0.9 s using oneWayStop. Setting oneWayRight
			// afterwards wins because Update checks it before oneWayStop.
			oneWayRight = false;
			oneWayLeft = false;
			oneWayStop = true;
			yield return new WaitForSeconds(0.9f);
			animationTarget.CrossFade("run");
		}
		oneWayRight = true;
		oneWayLeft = false;
	}

	 public IEnumerator walkLeft ()
	{ 
		if (scorpion)
		{
			oneWayRight = false;
			oneWayLeft = false;
			oneWayStop = true;
			yield return new WaitForSeconds(0.9f);
			animationTarget.CrossFade("run");
		}
		oneWayLeft = true;
		oneWayRight = false;
	}
	

	 public IEnumerator snowball ( int damage ) 
	{
		scoreKeeper someScript = target.GetComponent(typeof(scoreKeeper)) as scoreKeeper;
		baddieHitSound.Play();
		health -= damage;
		// The shot check stops a second hit during the death delays from running the sequence
		// again. For example, health 1 and damage 1 gives 0, which triggers it once.
		if ( health < 1 && !shot ) 
		{
			shot = true;
			// The trigger is removed before the first wait, so the dying enemy can no longer
			// register contact.
			Destroy(baddieTrigger);
			yield return new WaitForSeconds(0.1f);
			iTweenEvent.GetEvent( self , "shrink" ).Play(); 
			var poof2 = Instantiate (flatPoof, transform.position, Quaternion.identity);
			yield return new WaitForSeconds(0.5f);
			var poofOne = Instantiate (particlePoof, transform.position, Quaternion.identity);
			someScript.baddiePointBoss();
			Destroy(gameObject);
		}
	}
	
	 public IEnumerator fireBreath ( int damage ) 
	{
		scoreKeeper someScript = target.GetComponent(typeof(scoreKeeper)) as scoreKeeper;
		baddieHitSound.Play();
		health -= damage;
		if ( health < 1 && !shot ) 
		{
			shot = true;
			Destroy(baddieTrigger);
			yield return new WaitForSeconds(0.1f);
			// Unlike snowball, there is no shrink or 0.5 s wait: all three effects appear at once
			// after the 0.1 s delay.
			var poofBurn = Instantiate (PartBurned, transform.position, Quaternion.identity);
			var poof2 = Instantiate (flatPoof, transform.position, Quaternion.identity);
			var poofOne = Instantiate (particlePoof, transform.position, Quaternion.identity);
			someScript.baddiePointBoss();
			Destroy(gameObject);
		}
	}
	
	/// <summary>
	/// Only shrinks and removes the object; it leaves shot, health and score untouched.
	/// </summary>
	public IEnumerator OnDeath()
	{
		iTweenEvent.GetEvent( self , "shrink" ).Play();
		yield return new WaitForSeconds (1);
		Destroy(gameObject);
	} 
}
