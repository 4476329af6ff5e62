/*
 * Controls an enemy whose inspector flags choose its behaviour: chasing the "dude" object along x,
 * walking one way, or swinging between two targets on a flight path. Start sets up looping
 * animations and deactivates the object unless test is set, so it has to be activated from
 * elsewhere. Update moves it each frame while shot is false, checking follows first, then
 * oneWayLeft, oneWayRight and the flight flags. snowball and fireBreath subtract damage and, once
 * health drops below one, set shot and destroy the object; mine does this at once.
 */
using UnityEngine;
using System.Collections;

//THIS SCRIPT holds baddies that have certain behavioral properties (flightpath, and boss).  
[System.Serializable]
public class bossThatFollows : MonoBehaviour
{
    public bool follows;
    public bool bomb; 
    public bool oneWayLeft; //goes to the left and off screen 
    public bool oneWayRight; //goes to the right and off screen 
       
    public bool flightPath;
    public bool boss;
    public bool mount;
    
    public int health = 1;
    public GameObject particlePoof; 
    public GameObject armedBomb;
    
    //for flying motion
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
    public bool test;
    public bool ismine;
    public bool animates = true;
    public bool draccordion;
    public GameObject child;
    public projectileTurret shooter;
   
    public int smoothTime = 2;
    public float xOffset = 1.0f;
    public float yOffset = 1.0f;
    public bool scissors;
    public bool Gablum;
    
    private Transform thisTransform;
    private Vector2 velocity; 
    public GameObject target;
    
    public virtual void Start()
    {
    // Deactivating here also triggers OnDisable, which stops the animation.
    if (test == false)
    gameObject.SetActiveRecursively(false);
    
    thisTransform = transform;
    target = GameObject.Find ("dude");
    
    if (flightPath || draccordion == true){
    
      if (animates && flightPath) {
      // Take 001 loops so that the flight animation keeps playing along the whole path, and the
      // 270 degree yaw matches the facing that flyRight uses.
      animationTarget.animation["Take 001"].wrapMode = WrapMode.Loop;  
      this.transform.eulerAngles = new Vector3(0, 270, 0);
      }
    }
      
      if (animates && draccordion == true) {
      animationTarget.animation["flyright"].wrapMode = WrapMode.Loop;
      animationTarget.animation["flyleft"].wrapMode = WrapMode.Loop; 
      animationTarget.animation["turnright"].wrapMode = WrapMode.Once; 
      animationTarget.animation["turnleft"].wrapMode = WrapMode.Once;
      // Attack sits on layer 4, above the turn clips on layer 3, so when blended it takes priority
      // over a turn; the fly loops stay on the default layer.
      animationTarget["attack"].layer = 4;
      animationTarget.animation["turnright"].layer = 3; 
      animationTarget.animation["turnleft"].layer = 3; 
      animationTarget.Blend("flyright");
      
      }
      
      if (scissors == true){
      animationTarget.animation["Take 001"].wrapMode = WrapMode.Loop;
      animationTarget.Play("Take 001");      
      }
      
     if (Gablum == true){
        animationTarget.animation["Take 001"].wrapMode = WrapMode.Loop;
        animationTarget.Play("Take 001");
     }
    }
    
    public virtual void OnDisable()
    {
    animationTarget.Stop();
    }
    
    public virtual void Update()
    {
      if (shot == false) {
      
        if (follows == true) {
          // Moves smoothTime units per second toward the target: with smoothTime 2 it covers 2
          // units in one second. When both x positions are equal, neither branch runs.
          if (target.transform.position.x > thisTransform.position.x) 
          {
          if (animates == true)
          animationTarget.Play("run");
          
          transform.position = transform.position + new Vector3(smoothTime, 0, 0) * Time.deltaTime;
          transform.eulerAngles = new Vector3(0, 90, 0);
          }
        
          if (target.transform.position.x < thisTransform.position.x) {
          transform.position = transform.position + new Vector3(0-smoothTime, 0, 0) * Time.deltaTime;
          animationTarget.Play("run");
          transform.eulerAngles = new Vector3(0, 270, 0);
        }
      } 
      else if (oneWayLeft) {
        transform.position = transform.position + new Vector3(0-smoothTime, 0, 0) * Time.deltaTime;
          if (animates == true)
          animationTarget.Play("run");
          
          iTweenEvent.GetEvent(gameObject, "faceLeft").Play();
      }
      
      else if (oneWayRight) {
        transform.position = transform.position + new Vector3(smoothTime, 0, 0) * Time.deltaTime;
          if (animates == true)
          animationTarget.Play("run");
          iTweenEvent.GetEvent(gameObject, "faceRight").Play();
      }
        //dragon flight code
        else if (flightPath || draccordion == true) {
         // i runs between 0 and 1 with a period of 1/speed seconds. With speed 0.1 the object sits
         // at targetA at 0 s, at targetB at 5 s, and back at targetA at 10 s. The phase comes from
         // Time.time, not from when the object started.
         float i = Mathf.Cos(Time.time * speed * 2 * Mathf.PI) * 0.5f + 0.5f;
         transform.position = targetA.transform.position * i + targetB.transform.position * (1-i);
        }
      }
    }
    
 
    public virtual void flyRight(){
       if (animates == true) animationTarget.Play("Take 001"); 
      this.transform.eulerAngles = new Vector3(0, 270, 0); 
    }
    
    public virtual void flyLeft(){
       if (animates == true) animationTarget.Play("Take 001"); 
       this.transform.eulerAngles = new Vector3(0, 90, 0);
    }
    
    //turns left and right dragon models accordingly     
    public virtual void dragonRight()
    {
    iTweenEvent.GetEvent(child, "turn0").Play();
    }
    
    public virtual void dragonLeft()
    {
    iTweenEvent.GetEvent(child, "turn180").Play();
    }
    
    public virtual IEnumerator attack()
    {
       // Blends in the attack clip and fires the turret one second later.
       animationTarget.Blend("attack");
       yield return new WaitForSeconds(1);
       shooter.shooting();
      
    }
    
    public virtual void walkRight(){
    // Setting one flag clears the other, so Update's else-if chain follows the latest direction.
    oneWayRight = true;
    oneWayLeft = false; 
    }
    
    public virtual void walkLeft(){
    oneWayLeft = true; 
    oneWayRight = false; 
    }
    
    public virtual IEnumerator snowball(int damage)
    {
    scoreKeeper someScript = (scoreKeeper)target.GetComponent(typeof(scoreKeeper));
    
    baddieHitSound.Play();
    health -= damage;
    
    if (health < 1 && !shot)
    {
    shot = true;
    Destroy(baddieTrigger);
    
    // A bomb enemy spawns its armed bomb straight away and skips the shrink and poofs; both paths
    // still score and destroy the object.
    if (bomb == true) {
    GameObject bombSpawn = (GameObject)Instantiate(armedBomb, transform.position, Quaternion.identity);
    }
    
    if (bomb == false) {
    yield return new WaitForSeconds(0.1f);
    iTweenEvent.GetEvent(self, "shrink").Play();
    GameObject poof2 = (GameObject)Instantiate(flatPoof, transform.position, Quaternion.identity);
    yield return new WaitForSeconds(0.5f);
    GameObject poofOne = (GameObject)Instantiate(particlePoof, transform.position, Quaternion.identity);
    }
    someScript.baddiePointBoss();
    Destroy(this.gameObject);
    }
    }
    
    public virtual IEnumerator fireBreath(int damage)
    {
    scoreKeeper someScript = (scoreKeeper)target.GetComponent(typeof(scoreKeeper));
    
    baddieHitSound.Play();
    health -= damage;
    
    if (health < 1 && !shot)
    {
    shot = true;
    Destroy(baddieTrigger);
    // Unlike snowball, both poofs appear together after a single 0.1 second wait, and no armed
    // bomb is spawned.
    yield return new WaitForSeconds(0.1f);
    GameObject poof2 = (GameObject)Instantiate(flatPoof, transform.position, Quaternion.identity);
    GameObject poofOne = (GameObject)Instantiate(particlePoof, transform.position, Quaternion.identity);
    someScript.baddiePointBoss();
    Destroy(this.gameObject);
    }
    }


    public virtual IEnumerator OnDeath()
    {
    // Starts the iTween shrink and waits one second before removing the object.
    iTweenEvent.GetEvent(self, "shrink").Play();
    yield return new WaitForSeconds(1);
    Destroy(this.gameObject);
    }
    
    /// <summary>
    /// Kills the enemy at once, without checking health or scoring; a bomb enemy leaves its armed
    /// bomb behind.
    /// </summary>
    public virtual void mine()
    {
    baddieHitSound.Play();
    shot = true;
    
    if (bomb == true) {
    GameObject armedBombOne = (GameObject)Instantiate(armedBomb, transform.position, Quaternion.identity);
    }
    Destroy(this.gameObject);
    }
    
}
