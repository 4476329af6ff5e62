/*
 * Drives an enemy that paces on a twelve-second cycle: it walks right, stabs, walks left, then
 * stabs again, with each phase set by flags that Update reads every frame. When no walk or stab
 * flag is set and flightPath is on, it swings between targetA and targetB instead. Hits arrive as
 * snowball messages that lower health. At zero or below it shrinks, spawns poofs, awards boss
 * points through the scoreKeeper on dude and is destroyed.
 */
using UnityEngine;
using System.Collections;

public class snowstabber : MonoBehaviour {

	public bool follows;
	public bool oneWayLeft;
	public bool oneWayRight;
	public bool flightPath;
	public bool boss;
	public bool mount;
	public int health = 1;
	
	public GameObject particlePoof;
	
	public GameObject targetA;
	public GameObject targetB;
	public float speed = .1f;
	public Rigidbody mover;
	public Animation animationTarget;
	public bool shot;
	public 	AudioSource baddieHitSound;
	public GameObject self;
	public GameObject flatPoof;
	public bool walkright;
	public bool walkleft;
	public bool stab;

	public GameObject target;
	public int smoothTime = 2;
	public float xOffset= 1.0f;
	public float yOffset= 1.0f;
	private Transform thisTransform;
	private Vector2 velocity;

	// Use this for initialization
	void Start () 
	{
		thisTransform = transform;
		target = GameObject.Find("dude");
		
		if(flightPath){
		
			animationTarget["attack"].wrapMode = WrapMode.Once;
			animationTarget["attack"].layer = 2;
		}
		
		startPacing();
		
	}
	
		//timer for paceing behavior
		void startPacing(){
		
			// The cycle starts at once and repeats every 12 seconds. makestab's three 3-second
			// steps fill 9 of them, so the last stab holds for the remaining 3.
			InvokeRepeating("stabPace",0,12);
		}
		
		void  stabPace ()
		{
			walkright = true;
			walkleft = false;
			stab = false;
			StartCoroutine(makestab());
	}	
	
	IEnumerator makestab()
	{
		yield return new WaitForSeconds(3);
		stab = true;
		walkright = false;
		walkleft = false;
		yield return new WaitForSeconds(3);
		stab = false;
		walkright = false;
		walkleft = true;
		yield return new WaitForSeconds(3);
		stab = true;
		walkright = false;
		walkleft = false;
		
	}

	// Update is called once per frame
	void Update () {
	
		if(!shot){
			
			if(walkleft){
				// smoothTime serves as the walking speed in units per second; for example, 2 moves
				// the enemy 2 units left each second.
				transform.position += new Vector3(0 - smoothTime,0,0) * Time.deltaTime;
				animationTarget.Blend("run");
				transform.eulerAngles = new Vector3(0,270,0);
			}
			else if(walkright){
				transform.position += new Vector3(smoothTime,0,0) * Time.deltaTime;
				animationTarget.Blend("run");
				transform.eulerAngles = new Vector3(0,90,0);
			}
			else if(stab){
				animationTarget.Blend("attack");
			}
			else if (flightPath){
				
				// centerPoint runs from 1 to 0 and back once every 1/speed seconds, starting at
				// targetA; with speed 0.1 a full swing takes 10 seconds.
				float centerPoint = Mathf.Cos( Time.time * speed * 2 * Mathf.PI) * 0.5f + 0.5f;
				
				 transform.position = (targetA.transform.position * centerPoint) +
                              (targetB.transform.position * (1-centerPoint));
			}
		
		}
				
		
	}
	
		
	void flyRight ()
	{
		animationTarget.Play("Take 001");
		transform.eulerAngles = new Vector3(0,270,0);
	}

	void flyLeft ()
	{
		animationTarget.Play("Take 001");
		transform.eulerAngles = new Vector3(0,90,0);
	}
	
	IEnumerator  snowball (int damage)
	{
		
		scoreKeeper someScript = target.GetComponent(typeof(scoreKeeper)) as scoreKeeper;
		baddieHitSound.Play();
		
		this.health = this.health - damage;
		
		// The shot check keeps repeated hits during the death delays from scoring twice, and
		// setting shot also stops Update from moving the body.
		if(this.health <1 && !shot){
			
			shot = true;
			
			yield return new WaitForSeconds(.1f);
				iTweenEvent.GetEvent(self , "shrink").Play();
				GameObject poof = Instantiate(flatPoof, transform.position, Quaternion.identity) as GameObject;
				yield return new WaitForSeconds(.5f);
				GameObject poofOne =  Instantiate(particlePoof, transform.position, Quaternion.identity) as GameObject;
			
		
			someScript.baddiePointBoss();
			Destroy(gameObject);
		
		}
	}
	
	IEnumerator OnDeath()
	{
		iTweenEvent.GetEvent(self , "shrink").Play();
		yield return new WaitForSeconds(1);
		Destroy(gameObject);
	}
}
