/*
 * Drives a walking enemy that alternates iTween walk-left and walk-right events and, five seconds
 * after starting, replaces itself with an armed bomb through blowUp. snowball subtracts damage
 * from health. The hit that takes health below one sets shot, which blocks any further death
 * handling, and then either shrinks and scores the enemy (normalguy) or blows it up (bomb).
 */
using UnityEngine;  
using System.Collections;  
  
[System.Serializable]  
public class bombguy : MonoBehaviour{
    public bool flightPath; 
    public bool boss;
    public bool mount;
    public int health = 1;
    public GameObject particlePoof;  
    public GameObject CharToTurn;
    public Rigidbody mover;
    public Animation animationTarget;
    public bool shot;
    public AudioSource baddieHitSound; 
    public GameObject self;
    public GameObject flatPoof;
    public int smoothTime = 2;
    public float xOffset = 1.0f;
    public float yOffset = 1.0f;
    public bool walkright;
    public bool walkleft;
    public bool stab;
    public bool normalguy;
    public bool bomb;
    public GameObject armedBomb;
    private Transform thisTransform;
    private Vector2 velocity; 
    public GameObject target;
    
    public virtual IEnumerator Start()
    {
    thisTransform = transform;
    target = GameObject.Find ("dude");
    // Both repeat every 6 seconds, offset by 3: turnRight fires at 2, 8 and 14 s and turnleft at
    // 5, 11 and 17 s, so they alternate.
    InvokeRepeating("turnleft", 5f, 6f);
    InvokeRepeating("turnRight", 2f, 6f);
    yield return new WaitForSeconds(5f);
    //bomb it
    blowUp();  
    }
    
    public virtual void turnRight(){
    animationTarget.Play("walk");
    iTweenEvent.GetEvent(gameObject, "walkRight").Play();
    
    iTweenEvent.GetEvent(CharToTurn, "turnRight").Play();
    }
    
    public virtual void turnleft(){
    iTweenEvent.GetEvent(gameObject, "walkLeft").Play();
    iTweenEvent.GetEvent(CharToTurn, "turnLeft").Play();
    }
    
    public virtual IEnumerator snowball(int damage)
    {    
    scoreKeeper someScript = (scoreKeeper)target.GetComponent(typeof(scoreKeeper));
    baddieHitSound.Play();
    health -= damage;
    
    // With health 1 and damage 1, health becomes 0 and this branch runs; shot stops a later hit
    // from running it again.
    if (health < 1 && !shot)
    {
    shot = true;
    yield return new WaitForSeconds(0.1f);
    
    if (normalguy) {
    iTweenEvent.GetEvent(self, "shrink").Play();
    GameObject poof2 = (GameObject)Instantiate(flatPoof, transform.position, Quaternion.identity);
    yield return new WaitForSeconds(0.5f);
    GameObject poofOne = (GameObject)Instantiate(particlePoof, transform.position, Quaternion.identity);
    someScript.baddiePointBoss();
    Destroy(this.gameObject);
    }
    if (bomb == true) {
    blowUp();
    }
    
    }
    }
      
    public virtual void blowUp()
    {
    // Spawns the flat poof and the armed bomb at this position before removing this enemy.
    GameObject poofOne = (GameObject)Instantiate(flatPoof, transform.position, Quaternion.identity);
    GameObject bombSpawn = (GameObject)Instantiate(armedBomb, transform.position, Quaternion.identity);
    Destroy(this.gameObject);
    }
    
    
    public virtual IEnumerator OnDeath()
    {
    iTweenEvent.GetEvent(self, "shrink").Play();
    yield return new WaitForSeconds(1);
    Destroy(this.gameObject);
    }
}
