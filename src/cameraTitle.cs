/*
 * Drives the title screen menus: each public method plays named iTween events on this camera and
 * the menu objects, and records in escDoes what the Escape key should do next. Update reads
 * escDoes on each Escape press and calls the matching method, which sets a new code, so repeated
 * presses walk back through the screens. Fade dims and restores the fader while menu changes play.
 */
using UnityEngine;
using System.Collections;

public class cameraTitle : MonoBehaviour {

	public GameObject signStart;
	public GameObject OptionStart;
	public GameObject GCStart;
	public AudioSource popSound;
	public GameObject swipeThing;
	public GameObject backButton;
	public GameObject guy;
	public Animation animationTarget;
	public GameObject costumeScroller;
	public costumeselector setCostume;
	public SwipeControl SelectSwipe;
	public GameObject currencyHud;
	public GameObject fader;
	public AudioSource music;
	public GameObject musicObject;
	public GameObject startPopUp;
	public int beatlevel;
	public GameObject exitPopUp;
	public GameObject menuSettings;
	/// <summary>
	/// Escape action code: 100 opens the quit prompt, 50 closes it, 0 closes the start pop-up, 1
	/// goes back, 2 to 4 step back one world, and 101, 5, 200 and 300 return through startFade.
	/// </summary>
	public int escDoes=100;


	
	/// <summary>
	/// Sets the code after 0.1 s, so it outlasts the immediate reset to 100 done by closeMenu in
	/// start; setEscDash, setEscvday, setEscGC and setEscdr work the same way.
	/// </summary>
	public IEnumerator setEsc1(){
		yield return new WaitForSeconds (.1f);
		escDoes = 1;
	}
	public void start(){
		StartCoroutine (setEsc1 ());
		closeMenu ();
		iTweenEvent.GetEvent(signStart,"pop").Play();
		popSound.Play ();
		animationTarget.Blend("jump");
		iTweenEvent.GetEvent(guy,"jump").Play();
		iTweenEvent.GetEvent(guy,"jumpSpin").Play();
		iTweenEvent.GetEvent(gameObject,"pressStart").Play();
		// canSwipeLevels turns on level swiping two seconds later, and back turns it off again.
		StartCoroutine(canSwipeLevels());
		goToMain ();
	}

	public void goToMain(){
		setCostume.mainMenuShirts();
		// menuChangeHats runs as a coroutine started on the costume selector, so it belongs to
		// that component rather than this one.
		setCostume.StartCoroutine(setCostume.menuChangeHats());
		popSound.Play ();
		iTweenEvent.GetEvent(gameObject,"mainMenu").Play();
		costumeScroller.gameObject.SetActiveRecursively(false);
		iTweenEvent.GetEvent(currencyHud, "shrink").Play();
	}
	public void dash(){
		StartCoroutine (setEscDash ());
		closeMenu ();
		StartCoroutine (Fade ());
		iTweenEvent.GetEvent(gameObject,"dash").Play();
		
	}
	public IEnumerator setEscDash(){
		yield return new WaitForSeconds(.1f);
		escDoes=101;
	}
	
	public void vday(){
		StartCoroutine (setEscvday ());
		closeMenu ();
		StartCoroutine (Fade ());
		iTweenEvent.GetEvent(gameObject,"vday").Play();
		
	}

	public IEnumerator setEscvday(){
		yield return new WaitForSeconds(.1f);
		escDoes=5;
	}

	public void openMenu(){
		escDoes = 0;
		iTweenEvent.GetEvent (startPopUp, "open").Play ();
	}
	public void closeMenu(){
		escDoes = 100;
		iTweenEvent.GetEvent (startPopUp, "close").Play ();
	}
	public IEnumerator canSwipeLevels(){
		yield return new WaitForSeconds(2f);
		SelectSwipe.allowInput=true;
	}
	public void back(){
		escDoes = 100;
		iTweenEvent.GetEvent(backButton,"pop").Play();
		popSound.Play ();
		iTweenEvent.GetEvent(gameObject,"pressBack").Play();
		SelectSwipe.allowInput=false;
	}
	public void w1(){
		escDoes = 1;
		// escDoes is set to 1 at once and again by setEsc1 0.1 s later.
		StartCoroutine (setEsc1 ());
		iTweenEvent.GetEvent(gameObject,"w1").Play();
	}
	public void w2(){
		escDoes = 2;
		iTweenEvent.GetEvent(gameObject,"w2").Play();
	}
	public void w3(){
		escDoes = 3;
		iTweenEvent.GetEvent(gameObject,"w3").Play();
	}
	public void w4(){
		escDoes = 4;
		iTweenEvent.GetEvent(gameObject,"w4").Play();
	}
	public void soon(){
		iTweenEvent.GetEvent(gameObject,"soon").Play();
	}
	
	public void startFade(){
		escDoes = 100;
		StartCoroutine (Fade ());
		iTweenEvent.GetEvent(gameObject,"quickBack").Play();
	}
	/// <summary>
	/// Unlike dash and vday, closeMenu is not called here, so the code only changes when setEscGC
	/// sets 300.
	/// </summary>
	public void gameCenter(){
		StartCoroutine (setEscGC ());
		StartCoroutine (Fade ());
		popSound.Play ();
		iTweenEvent.GetEvent(gameObject,"options").Play();
		costumeScroller.gameObject.SetActiveRecursively(false);
	}
	
	public IEnumerator setEscGC(){
		yield return new WaitForSeconds(.1f);
		escDoes=300;
	}

	/// <summary>
	/// Sets 101 at once, so the next Escape runs startFade; goToMain plays the same menu steps
	/// without the fade or a code change.
	/// </summary>
	public void mainMenu(){
		escDoes = 101;
		StartCoroutine (Fade ());
		setCostume.mainMenuShirts();
		setCostume.StartCoroutine(setCostume.menuChangeHats());
		iTweenEvent.GetEvent(gameObject,"mainMenu").Play();
		costumeScroller.gameObject.SetActiveRecursively(false);
		iTweenEvent.GetEvent(currencyHud, "shrink").Play();
	}
	public void dressingRoom(){
		StartCoroutine (setEscdr ());
		StartCoroutine (Fade ());
		popSound.Play ();
		iTweenEvent.GetEvent(gameObject,"dressingRoom").Play();
		costumeScroller.gameObject.SetActiveRecursively(true);
		iTweenEvent.GetEvent(currencyHud, "grow").Play();
	}
	
	public IEnumerator setEscdr(){
		yield return new WaitForSeconds(.1f);
		escDoes=200;
	}
	
	/// <summary>
	/// escDoes is left unchanged here.
	/// </summary>
	public void IAPmenu(){
		StartCoroutine (Fade ());
		setCostume.mainMenuShirts();
		popSound.Play ();
		iTweenEvent.GetEvent(gameObject,"IAP").Play();
		costumeScroller.gameObject.SetActiveRecursively(false);
	}
	
	/// <summary>
	/// Fades out, waits 0.3 s, then fades in; callers start their camera event in the same frame,
	/// so the menu change plays under the fade.
	/// </summary>
	public IEnumerator Fade(){
		iTweenEvent.GetEvent(fader, "fadeOut").Play();
		yield return new WaitForSeconds(.3f);
		iTweenEvent.GetEvent(fader, "fadeIn").Play();
		
	}
	public void cinematic(){
		 GameObject.Destroy(musicObject);
		Application.LoadLevel ("titleLogos");
	}
	public void iCloudSync(){
		Debug.Log ("pushed icloud button");
	}
	public IEnumerator reloadAfterSync(){
		yield return new WaitForSeconds(3f);
		Application.LoadLevel("level100");
	}
	public void cm(){
		Application.OpenURL ("http://www.game-studio.example");
	}
	void Update(){	

		// Example: in the dressing room escDoes is 200, so Escape runs startFade and sets 100; a
		// second press opens the quit prompt and sets 50, and a third closes it and sets 100.
		if (Input.GetKeyDown(KeyCode.Escape)){
			if (escDoes==100){
				quitMenu();
			}
			else if (escDoes==50){
				cancelQuit ();
			}
			else if (escDoes==0){
				closeMenu();
			}
			else if (escDoes==101){
				startFade();
			}

			else if (escDoes==5){
				startFade();
			}
			else if (escDoes==200){
				startFade ();
			}
			else if (escDoes==300){
				startFade ();
			}
			else if (escDoes==1){
				back();
			}
			else if (escDoes==2){
				w1();
			}
			else if (escDoes==3){
				w2();
			}
			else if (escDoes==4){
				w3();
			}
		}
	}
	public void open(){
		iTweenEvent.GetEvent(menuSettings, "in").Play();
	}
	public void close(){
		iTweenEvent.GetEvent(menuSettings, "out").Play();
	}
	public void quit(){
		Application.Quit ();
	}	
	public void cancelQuit(){
		escDoes = 100;
		iTweenEvent.GetEvent(exitPopUp, "close").Play();
	}
	public void quitMenu(){
		// With 50, the next Escape closes the prompt through cancelQuit instead of opening it
		// again.
		escDoes = 50;
		iTweenEvent.GetEvent(exitPopUp, "open").Play();
	}
}
