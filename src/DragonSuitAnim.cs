/*
 * Drives a character's animations from its CharacterController velocity every frame. A horizontal
 * velocity beyond ±0.2 turns the model and the shooter and records the facing. Any horizontal
 * speed plays walk, and standing still plays idle or idleleft according to that facing. The attack
 * coroutine raises attackanim for 0.8 seconds, and Update blends attack in during that time.
 * Enabling and disabling this component switches the shooter on and off with it. ApplyDamage fades
 * the mesh for one second.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class DragonSuitAnim : MonoBehaviour
{
	public bool takeDamage;
	
	public int hor;
	
	public GameObject charMesh;
	
	public bool inwater;
	
	public Animation animationTarget;
	
	public float maxForwardSpeed;
	
	public float maxBackwardSpeed;
	
	public float maxSidestepSpeed;
	
	public int facing;
	
	public CharacterController character;
	
	private Transform thisTransform;
	
	private bool jumping;
	
	private int minUpwardSpeed;
	
	public bool attackanim;
	
	public GameObject shooter;
	
	public bool suit;
	
	public DragonSuitAnim()
	{
		maxForwardSpeed = 6f;
		maxBackwardSpeed = 3f;
		maxSidestepSpeed = 4f;
		minUpwardSpeed = 2;
	}

	public void Start()
	{
		thisTransform = transform;
		// All clips loop by default, and attack is then set to Once so that a single swing plays.
		animationTarget.wrapMode = UnityEngine.WrapMode.Loop;
		animationTarget["attack"].wrapMode = UnityEngine.WrapMode.Once;
		if (suit)
		{
			animationTarget["attack"].speed = 1f;
			animationTarget["idle"].speed = 1f;
			animationTarget["idleleft"].speed = 1f;
			animationTarget["walk"].speed = 1f;
		}
	}
	
	public void OnEnable()
	{
		shooter.gameObject.SetActiveRecursively(true);
	}
	
	public void OnDisable()
	{
		shooter.gameObject.SetActiveRecursively(false);
	}
	
	public System.Collections.IEnumerator attack()
	{ 
		// The guard stops overlapping calls from extending the window, so a second call within the
		// 0.8 seconds does nothing.
		if (attackanim == false)
		{
			attackanim = true;
			yield return new WaitForSeconds(0.8f);
			attackanim = false;
		}
	}
	
	/// <summary>
	/// The speed argument is ignored, and only the inwater flag changes.
	/// </summary>
	public void waterSpeed(int waterSpeed)
	{
		inwater = true;
	}
	
	public void fallSpeed()
	{
		inwater = false;
	}

	public void Update()
	{
		// Between -0.2 and 0.2 neither branch runs, so a velocity x of 0.1 keeps the previous
		// facing and shooter rotation.
		if (character.velocity.x > 0.2f)
		{
			iTweenEvent.GetEvent(gameObject, "turnRight").Play();
			shooter.gameObject.transform.eulerAngles = Vector3.zero;
			facing = 0;
		}	
		if (character.velocity.x < (-0.2f))
		{
			iTweenEvent.GetEvent(gameObject, "turnLeft").Play();
			shooter.gameObject.transform.eulerAngles = new Vector3(0f, 180f, 0f);
			facing = 1;
		}
		Vector3 velocity = character.velocity;
		Vector3 horizontal = velocity;
		// The vertical part is dropped so that falling or jumping straight up does not count as
		// walking, although any small sideways drift above zero still does.
		horizontal.y = 0f;
		float speed = horizontal.magnitude;
		float upvelocity = Vector3.Dot(thisTransform.up, velocity);
		if (speed > 0f)
		{
			animationTarget.CrossFade("walk");
		}
		else
		{
			if (facing == 0)
			{
				animationTarget.CrossFade("idle");
			}
			else
			{
				// Only 0 and 1 are ever assigned here, and any other value leaves the current
				// animation playing.
				if (facing == 1)
				{
					animationTarget.CrossFade("idleleft");
				}
			}
		}
		// Attack is blended on top of the walk or idle crossfade, and it is stopped on every frame
		// the flag is clear.
		if (attackanim)
		{
			animationTarget.Blend("attack");
		}
		if (!attackanim)
		{
			animationTarget.Stop("attack");
		}
	}
	
	public System.Collections.IEnumerator ApplyDamage()
	{
		if (takeDamage)
		{
			Color color = charMesh.transform.renderer.material.color;
			color.a = 0.3f;
			charMesh.transform.renderer.material.color = color;
			// Clearing takeDamage before the wait makes a one-second window in which further calls
			// skip the fade. It must be true to begin with, because the field defaults to false.
			takeDamage = false;
			yield return new WaitForSeconds(1f);
			takeDamage = true;
			Color color2 = charMesh.transform.renderer.material.color;
			color2.a = 1f;
			charMesh.transform.renderer.material.color = color2;
		}
	}
	
	public void Main()
	{
	}
}
