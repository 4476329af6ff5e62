/*
 * Drives scene changes through a chain of loader scenes, with PlayerPrefs carrying the choice
 * between them. levelLoad fades out, clears the checkpoint and loads "levelLoad"; Start there sets
 * gravity and loads "controls" after 0.5 s, and Start in "controls" adds the chosen level scene.
 * Start in "loadHub" or "loadAfterLevel" marks complete1-0 and loads level100 after one second;
 * the other methods jump straight to fixed scenes.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class levelControl : MonoBehaviour
{
	public GameObject enterButton;
	
	public string gotoLevel;
	
	public TextMesh levelText;
	
	public int cutscene;
	
	public int chapter;
	
	public virtual void Start()
	{
		// Reset first because WaitForSeconds counts scaled time: if a paused scene left timeScale
		// at 0, the waits in loadController and loadhub2 would never finish.
		Time.timeScale = 1f;
		// GetInt returns 0 for a missing key, so with no saved cutscene the plain level loads.
		cutscene = PlayerPrefs.GetInt("cutscene");
		chapter = PlayerPrefs.GetInt("chapter");
		if (Application.loadedLevelName == "levelLoad")
		{
			StartCoroutine(loadController());
		}
		if (Application.loadedLevelName == "controls")
		{
			loadGameLevel();
		}
		if (Application.loadedLevelName == "loadHub")
		{
			loadHub();
		}
		if (Application.loadedLevelName == "loadAfterLevel")
		{
			loadHub();
		}
	}
	
	public virtual IEnumerator loadController()
	{
		Physics.gravity = new Vector3(0f, -20f, 0f);
		gotoLevel = PlayerPrefs.GetString("gotoLevel");
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("controls");
	}
	
	public virtual void loadGameLevel()
	{
		gotoLevel = PlayerPrefs.GetString("gotoLevel");
		new WaitForSeconds(0.1f);
		// Example: gotoLevel "3" with cutscene 1 loads "level3cut", and with 0 loads "level3"; any
		// other cutscene value loads nothing.
		if (cutscene == 1)
		{
			Application.LoadLevelAdditive("level" + gotoLevel + "cut");
		}
		if (cutscene == 0)
		{
			Application.LoadLevelAdditive("level" + gotoLevel);
		}
	}
	
	public virtual void levelLoad()
	{
		GameObject fader = GameObject.Find("fader");
		iTweenEvent.GetEvent(fader, "fadeOut").Play();
		gotoLevel = PlayerPrefs.GetString("gotoLevel");
		PlayerPrefs.SetInt("checkPointSave", 0);
		new WaitForSeconds(1f);
		Application.LoadLevel("levelLoad");
	}
	
	public virtual void endLevel()
	{
		new WaitForSeconds(0.5f);
		Application.LoadLevel("levelSelect");
	}
	
	public virtual void backLevelSelect()
	{
		new WaitForSeconds(0.5f);
		Application.LoadLevel("levelSelectNoMusic");
	}
	
	public virtual void backTitle()
	{
		new WaitForSeconds(0.5f);
		Application.LoadLevel("paperTitle");
	}
	
	public virtual void level100()
	{
		new WaitForSeconds(0.5f);
		Application.LoadLevel("level100");
	}
	
	public virtual void loadHub()
	{
		PlayerPrefs.SetInt("complete1-0", 1);
		StartCoroutine(loadhub2());
	}
	
	public virtual IEnumerator loadhub2()
	{
		yield return new WaitForSeconds(1f);
		Application.LoadLevel("level100");
	}
	
	public virtual void loadTitle()
	{
		Application.LoadLevel("soundTitle");
	}
	
	public virtual void loadTitleNoSound()
	{
		new WaitForSeconds(0.5f);
		Application.LoadLevel("soundTitle");
	}
	
	public virtual void loadAfterLevel()
	{
		new WaitForSeconds(0.8f);
		Application.LoadLevel("loadAfterLevel");
	}
	
	public virtual void iCloudSync()
	{
	}
}
