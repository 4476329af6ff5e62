/*
 * Button handlers for in-game menus: each resets timeScale and gravity as needed, writes
 * PlayerPrefs keys, and loads a scene, often after a fade and a delay. Progress is kept as text
 * under gotoLevel; next advances it by one and stores a background number for some levels before
 * loading levelLoad. Retry handlers clear or read checkPointSave to choose between reloading the
 * scene and restoring the score keeper's checkpoint.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ezButtonsInGame : MonoBehaviour {
	public int level;
	public GameObject fader;
	public GameObject restartCPText;
	public GameObject restartBegText;
	public GameObject exitText;
	public GameObject resumeText;
	public string gotoLevel;
	public int cutscene;
	public GameObject skipButton;
	public int bg;
	public bool canNext = true;
	public int checkPointSave;


	public scoreKeeper scoreScript;
	public pauseMenu PauseScript;


	public  virtual  void  Start (){
		// The skip button is shown only when cutscene is 1, and skip sets it back to 0.
		cutscene = PlayerPrefs.GetInt("cutscene");
		if(cutscene == 1){
			skipButton.gameObject.SetActiveRecursively(true);
		}
	}

	public  virtual  void  mainMenu (){
		Application.LoadLevel ("levelSelect");
		Time.timeScale = 1;
	}
	public  virtual  void  retry (){
		Time.timeScale = 1;
		// timeScale is set to 1 first because WaitForSeconds uses scaled time and would never
		// finish while paused at 0; the 1.1 second wait lets this fade play before the reload.
		iTweenEvent.GetEvent(fader, "fadeOut").Play();
		PlayerPrefs.SetInt("checkPointSave", 0);
		// Gravity is set back to (0, -20, 0) because Physics.gravity is global and keeps its value
		// across scene loads.
		Physics.gravity = new Vector3((0), (-20), (0));
		StartCoroutine(loadRetry());
	}
	public  virtual  IEnumerator  loadRetry (){
		yield return new WaitForSeconds (1.1f);
		Application.LoadLevel (Application.loadedLevel);
	}
	
		public  virtual  void  retryCheckPoint (){
		checkPointSave = PlayerPrefs.GetInt("checkPointSave");
		Time.timeScale = 1;
		iTweenEvent.GetEvent(fader, "fadeOut").Play();

		Physics.gravity = new Vector3((0), (-20), (0));
		// Values other than 1 or 2, including the 0 written by retry and next, start no load,
		// leaving only the fade and the gravity reset.
		if(checkPointSave == 1){
		StartCoroutine(loadRetryCheckPoint());
		}
		if(checkPointSave == 2){
		StartCoroutine(loadRetryCheckPointBoss());
		}
	}
	public  virtual  IEnumerator  loadRetryCheckPointBoss (){
		yield return new WaitForSeconds (1.1f);
		Application.LoadLevel (Application.loadedLevel);
	}

	public  virtual  IEnumerator  loadRetryCheckPoint (){
		yield return new WaitForSeconds (1.1f);
		// Value 1 stays in the current scene: after the delay the score keeper restores the
		// checkpoint and the pause menu resumes play.
		scoreScript.checkPointLoad();
		PauseScript.resume();
	}
	public  virtual  void  next (){
		Debug.Log ("next button was pushed");
		// The chain maps the saved number to the next one, for example "4" gives level 5 and
		// background 202, and "5" is saved below; branches with no background call leave that key
		// as it was.
		gotoLevel =  PlayerPrefs.GetString("gotoLevel");
		
		// canNext lets only one press per scene advance; a second press matches no branch and
		// saves the unchanged level field again.
		if (gotoLevel == "1" && canNext == true) {
			level = 2;
			canNext = false;
		}
		else if (gotoLevel == "2" && canNext == true) {
			level = 3;
			canNext = false;
		}
		else if (gotoLevel == "3" && canNext == true) {
			level = 4;
			canNext = false;			
		}
		else if (gotoLevel == "4" && canNext == true) {
			level = 5;
			PlayerPrefs.SetInt("background", 202);
			canNext = false;			
		}
		else if (gotoLevel == "5" && canNext == true) {
			level = 6;
			PlayerPrefs.SetInt("background", 201);
			canNext = false;			
		}
		else if (gotoLevel == "6" && canNext == true) {
			level = 7;
			PlayerPrefs.SetInt("background", 202);
			canNext = false;			
		}
		else if (gotoLevel == "7" && canNext == true) {
			level = 8;
			PlayerPrefs.SetInt("background", 202);
			canNext = false;			
		}
		else if (gotoLevel == "8" && canNext == true) {
			level = 9;
			PlayerPrefs.SetInt("background", 301);
			canNext = false;			
		}
		else if (gotoLevel == "9" && canNext == true) {
			level = 10;
			PlayerPrefs.SetInt("background", 302);
			canNext = false;			
		}
		else if (gotoLevel == "10" && canNext == true) {
			level = 11;
			PlayerPrefs.SetInt("background", 301);
			canNext = false;			
		}
		else if (gotoLevel == "11" && canNext == true) {
			level = 12;
			PlayerPrefs.SetInt("background", 301);
			canNext = false;			
		}
		else if (gotoLevel == "12" && canNext == true) {
			level = 13;
			PlayerPrefs.SetInt("background", 401);
			canNext = false;			
		}
		else if (gotoLevel == "13" && canNext == true) {
			level = 14;
			PlayerPrefs.SetInt("background", 401);
			canNext = false;			
		}
		else if (gotoLevel == "14" && canNext == true) {
			level = 15;
			PlayerPrefs.SetInt("background", 402);
			canNext = false;			
		}
		else if (gotoLevel == "15" && canNext == true) {
			level = 16;
			PlayerPrefs.SetInt("background", 402);
			canNext = false;			
		}
		else if (gotoLevel == "16" && canNext == true) {
			level = 17;
			PlayerPrefs.SetInt("background", 202);
			canNext = false;			
		}
		else if (gotoLevel == "17" && canNext == true) {
			level = 18;
			canNext = false;			
		}
		else if (gotoLevel == "18" && canNext == true) {
			level = 19;
			canNext = false;			
		}
		else if (gotoLevel == "19" && canNext == true) {
			level = 20;
			canNext = false;			
		}
		else if (gotoLevel == "20" && canNext == true) {
			level = 21;
			canNext = false;			
		}
		else if (gotoLevel == "21" && canNext == true) {
			level = 22;
			canNext = false;			
		}
		else if (gotoLevel == "22" && canNext == true) {
			
			// After level 22 the hub loads instead, so the saved level stays 22; the delayed load of
			// "levelLoad" below ends with this scene.
			Application.LoadLevel ("level100");
			level = 22;
		}
		
		// The new number is written at once, before the 1.1 second delay in loadnext.
		PlayerPrefs.SetString("gotoLevel",""+level);
		Time.timeScale = 1;
		// A newly loaded level starts with no checkpoint.
		PlayerPrefs.SetInt("checkPointSave", 0);
		Physics.gravity = new Vector3((0), (-20), (0));
		StartCoroutine(loadnext());

	}

	public  virtual  IEnumerator  loadnext (){
		yield return new WaitForSeconds (1.1f);
		Application.LoadLevel ("levelLoad");
	}

	public  virtual  void  exitWorld (){
		StartCoroutine(loadMenu());
	}

	/// <summary>
	/// timeScale is reset before the wait, otherwise a paused game would never finish the 0.5
	/// second WaitForSeconds.
	/// </summary>
	public  virtual  IEnumerator  loadMenu (){
		Time.timeScale = 1;
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel ("loadAfterLevel");
	}

	public  virtual  void  skip (){
		
		// skip loads the controls scene at once, with no fade or delay.
		PlayerPrefs.SetInt("background", 1);
		PlayerPrefs.SetInt("cutscene", 0);
		PlayerPrefs.SetInt("toggleButtons", 1);

		Application.LoadLevel ("controls");
					

	}

	public  virtual  void  Main (){
	}
}
