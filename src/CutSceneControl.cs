/*
 * Runs an intro cutscene as a chain of timed coroutines. Start finds the scene objects, hides the
 * HUD and text, shows the letterbox and freezes the player, then steps through help text, a walk,
 * a sound and a shake. It then hands off to mutoidPop, which swaps littleGuy for the mutoid and
 * plays its animations. mutoidPop starts loadScene, which saves three PlayerPrefs flags and loads
 * the "controls" level. The waits add up to 10 seconds in Start, 4 in mutoidPop and 3 in
 * loadScene, about 17 seconds in all.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class CutSceneControl : MonoBehaviour
{
	public GameObject mainPlayer;
	public GameObject littleGuy;
	public GameObject mutoid;
	public Animation mutoidAnim;
	
	public GameObject hud;
	
	public GameObject letterbox;
	
	public AudioSource sound;
	
	public GameObject allText;
	public GameObject text1OMG;
	public GameObject textHelp1;
	public GameObject textHelp2;
	
	public System.Collections.IEnumerator Start()
	{
		// The lookup by name replaces any letterbox set in the inspector, so the scene must
		// contain an object called "bg3".
		letterbox = GameObject.Find("bg3");
		allText.gameObject.SetActiveRecursively(false);
		mainPlayer = GameObject.Find("dude");
		hud = GameObject.Find("hudForExport");
		hud.gameObject.SetActiveRecursively(false);
		letterbox.renderer.enabled = true;
		// cantMove is called before the first yield, so the player is frozen in the same frame the
		// cutscene begins.
		PlatformController dude = mainPlayer.GetComponent<PlatformController>();
		dude.cantMove();
		yield return new WaitForSeconds(0.5f);
		textHelp1.gameObject.SetActiveRecursively(true);
		yield return new WaitForSeconds(0.5f);
		textHelp2.gameObject.SetActiveRecursively(true);
		yield return new WaitForSeconds(2f);
		allText.gameObject.SetActiveRecursively(false);
		yield return new WaitForSeconds(1f);
		moveRight();
		yield return new WaitForSeconds(3.8f);
		sound.Play();
		yield return new WaitForSeconds(0.2f);
		littleGuyShake();
		yield return new WaitForSeconds(2f);
		// mutoidPop runs as its own coroutine, so Start's coroutine finishes here while the
		// sequence carries on.
		StartCoroutine(mutoidPop());
	}
	
	public void moveRight()
	{
		PlatformController component = mainPlayer.GetComponent<PlatformController>();
		// The walk coroutine is started on the PlatformController, so it runs on that component
		// rather than on this one.
		component.StartCoroutine(component.WalkRight1Seconds());
	}
	
	public void littleGuyShake()
	{
		iTweenEvent.GetEvent(littleGuy, "shake").Play();
	}
	
	public System.Collections.IEnumerator mutoidPop()
	{
		PlatformController platformController = mainPlayer.GetComponent<PlatformController>();
		// Looping is set before any CrossFade, so idle and run keep cycling for as long as they
		// play, while taunt keeps its own wrap mode.
		this.mutoidAnim["idle"].wrapMode = UnityEngine.WrapMode.Loop;
		this.mutoidAnim["run"].wrapMode = UnityEngine.WrapMode.Loop;
		this.littleGuy.gameObject.SetActiveRecursively(false);
		this.mutoid.gameObject.SetActiveRecursively(true);
		this.mutoidAnim.CrossFade("taunt");
		yield return new WaitForSeconds(1f);
		this.text1OMG.gameObject.SetActiveRecursively(true);
		platformController.omgFace();
		this.mutoidAnim.CrossFade("taunt");
		yield return new WaitForSeconds(1f);
		this.mutoidAnim.CrossFade("idle");
		yield return new WaitForSeconds(1f);
		platformController.WalkLeft1Seconds();
		this.text1OMG.gameObject.SetActiveRecursively(false);
		yield return new WaitForSeconds(1f);
		iTweenEvent.GetEvent(this.mutoid, "run").Play();
		this.mutoidAnim.CrossFade("run");
		// loadScene waits 3 seconds, which gives the mutoid's run tween and animation time to play
		// before the level changes.
		this.StartCoroutine(loadScene());
	}
	
	public System.Collections.IEnumerator loadScene()
	{
		yield return new WaitForSeconds(3f);
		// These values are written just before the level loads, so the next scene can read them at
		// its own start.
		PlayerPrefs.SetInt("background", 1);
		PlayerPrefs.SetInt("cutscene", 0);
		PlayerPrefs.SetInt("toggleButtons", 1);
		Application.LoadLevel("controls");
	}
	
	public void Main()
	{
	}
}
