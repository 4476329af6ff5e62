/*
 * Drives one level-select button. loadCrap reads progress from PlayerPrefs and cloud values from
 * P31Prefs and keeps the larger of each pair, then shows lock art or the collectible count and
 * stage high score. levelButton saves this level's settings for levelControl.levelLoad. Start
 * loads once, again after two seconds, and on every iCloud key-value change until the object is
 * destroyed.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class levelSelectHandler : MonoBehaviour
{
	public string gotoLevel;
	
	/// <summary>
	/// Lowest highestBeat that opens this level; loadCrap and levelButton both compare against it.
	/// </summary>
	public int required;
	
	public GameObject enterButton;
	
	public GameObject enterButton2;
	
	public GameObject enterButton3;
	
	public GameObject enterButton4;
	
	public GameObject enterButton5;
	
	public GameObject sorry;
	
	public TextMesh keysGUI;
	
	public TextMesh scoreGUI;
	
	public int blueDScore;
	
	public int blueCloud;
	
	public int stageHigh;
	
	public string lastLevel;
	
	/// <summary>
	/// Minimum jigTotal needed before levelButton actually starts loading.
	/// </summary>
	public int requirement;
	
	public int jigTotal;
	
	public bool complete;
	
	public int unlokced;
	
	public GameObject lockart;
	
	public string level;
	
	public int bg;
	
	public int controls;
	
	public int cutscene;
	
	public levelControl levelControl;
	
	public int levelBeat;
	
	public int highestBeat;
	
	public int highestLocal;
	
	public int highestCloud;
	
	public GameObject paperClips;
	
	public Texture lockedArt;
	
	public Texture paperclips0;
	
	public Texture paperclips01;
	
	public Texture paperclips02;
	
	public Texture paperclips03;
	
	public GameObject PissingMeOff;
	
	public int vdayHud;
	
	/// <summary>
	/// Captured in Start before the first loadCrap, which may replace the texture with lockedArt;
	/// restoring the art later depends on this copy.
	/// </summary>
	private Texture unlockedArt;
	
	public levelSelectHandler()
	{
		bg = 1;
		controls = 1;
	}
	
	public virtual IEnumerator Start()
	{
		unlockedArt = gameObject.renderer.material.mainTexture;
		loadCrap();
		iCloudManager.keyValueStoreDidChangeEvent += oniCloudChange;
		yield return new WaitForSeconds(2f);
		loadCrap();
	}
	
	public virtual void OnDestroy()
	{
		// Unsubscribing keeps the static event from calling loadCrap on a destroyed handler.
		iCloudManager.keyValueStoreDidChangeEvent -= oniCloudChange;
	}
	
	public virtual void oniCloudChange()
	{
		loadCrap();
	}
	
	public virtual void loadCrap()
	{
		highestBeat = PlayerPrefs.GetInt("highestBeat");
		highestLocal = PlayerPrefs.GetInt("highestLocal");
		highestCloud = P31Prefs.getInt("highestCloud");
		// Example: local highestBeat 4, cloud 6, required 5: highestBeat becomes 6, so the level
		// shows as unlocked.
		if (highestCloud >= highestBeat)
		{
			highestBeat = highestCloud;
		}
		if (highestBeat < required)
		{
			gameObject.renderer.material.mainTexture = lockedArt;
			paperClips.gameObject.SetActiveRecursively(false);
		}
		// A later load that finds the level open again (e.g. after an iCloud change) takes the lock
		// art away and shows the paper clips.
		else if (gameObject.renderer.material.mainTexture == lockedArt)
		{
			gameObject.renderer.material.mainTexture = unlockedArt;
			paperClips.gameObject.SetActiveRecursively(true);
		}
		level = gotoLevel;
		jigTotal = PlayerPrefs.GetInt("jigTotal");
		blueCloud = P31Prefs.getInt("jigCloud" + level);
		blueDScore = PlayerPrefs.GetInt("jigscore" + level);
		// Same larger-wins rule for collectibles, the cloud key per level as the local one is.
		if (blueCloud >= blueDScore)
		{
			blueDScore = blueCloud;
		}
		// The current field value is the fallback, so a missing key keeps the inspector or
		// previous value.
		stageHigh = PlayerPrefs.GetInt("pointscore" + level, stageHigh);
		scoreGUI.text = string.Empty + stageHigh;
		keysGUI.text = blueDScore + "/3";
		unlokced = PlayerPrefs.GetInt("complete" + lastLevel);
		// Example: blueDScore 2 shows the two-clip texture and keysGUI reads "2/3"; counts above 3
		// still use the three-clip texture, and a negative count leaves the texture unchanged.
		if (blueDScore == 0)
		{
			paperClips.gameObject.renderer.material.mainTexture = paperclips0;
		}
		if (blueDScore == 1)
		{
			paperClips.gameObject.renderer.material.mainTexture = paperclips01;
		}
		if (blueDScore == 2)
		{
			paperClips.gameObject.renderer.material.mainTexture = paperclips02;
		}
		if (blueDScore >= 3)
		{
			paperClips.gameObject.renderer.material.mainTexture = paperclips03;
		}
	}
	
	public virtual void levelButton()
	{
		// Uses highestBeat from the latest loadCrap, not a fresh read.
		if (highestBeat >= required)
		{
			// These prefs are written even when jigTotal falls short of requirement, and in that
			// case no load starts.
			PlayerPrefs.SetString("gotoLevel", gotoLevel);
			PlayerPrefs.SetInt("cutscene", cutscene);
			PlayerPrefs.SetInt("background", bg);
			PlayerPrefs.SetInt("toggleButtons", controls);
			PlayerPrefs.SetInt("vdayHud", vdayHud);
			if (jigTotal >= requirement)
			{
				levelControl.levelLoad();
			}
		}
	}
}
