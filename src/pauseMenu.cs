/*
 * Pause menu controller that stops the game on Escape or when the app is paused, as long as
 * needsPause allows it. pauseGame fades the screen, hides the joystick and shows a menu chosen by
 * the saved "checkPointSave" value. It also sets the check marks from the saved "graphics" value
 * and freezes time. resume undoes these steps, and the Controls methods store the graphics choice
 * and change quality. restart and exit restore the time scale before loading a scene.
 */
using UnityEngine;

[System.Serializable]
public class pauseMenu : MonoBehaviour
{
    public GameObject menuPause;
    public GameObject menuPauseChP;
    public GameObject removeJoystick;
    public bool needsPause = true;
    public int checkPointSave = 0;
    public GameObject fader;
    public GameObject CMmore;
    public int controls = 1;
    public int graphics = 0;
    public GameObject checkJS;
    public GameObject checkTP;
    public GameObject CPcheckJS;
    public GameObject CPcheckTP;
    public GameObject audioToggler;

    /// <summary>
    /// Unity calls this with true when the app is sent to the background, so the menu is already
    /// showing when the player returns.
    /// </summary>
    public virtual void OnApplicationPause(bool Pause)
    {
        if (needsPause)
        {
            if (Pause)
                pauseGame();
        }
    }

    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && needsPause)
            pauseGame();
    }

    /// <summary>
    /// canPause and cantPause gate both Escape and the app-pause path.
    /// </summary>
    public virtual void canPause()
    {
        needsPause = true;
    }

    public virtual void cantPause()
    {
        needsPause = false;
    }

    public virtual void bestPerformance()
    {
        QualitySettings.currentLevel = QualityLevel.Fastest;
    }

    public virtual void bestQuality()
    {
        QualitySettings.currentLevel = QualityLevel.Good;
    }

    public virtual void pauseGame()
    {
        iTweenEvent.GetEvent(fader, "menuHalfFade").Play();
        removeJoystick.gameObject.SetActiveRecursively(false);
        // PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install shows the plain menu.
        // Values 1 and 2 show the checkpoint menu, and any other value shows neither.
        checkPointSave = PlayerPrefs.GetInt("checkPointSave");
        if (checkPointSave == 0)
            menuPause.gameObject.SetActiveRecursively(true);
        if (checkPointSave == 1)
            menuPauseChP.gameObject.SetActiveRecursively(true);
        if (checkPointSave == 2)
            menuPauseChP.gameObject.SetActiveRecursively(true);
        audioToggler.gameObject.SetActiveRecursively(true);
        // A missing key gives 0, which shows the JS marks. Values other than 0 or 1 leave the
        // marks as they were.
        graphics = PlayerPrefs.GetInt("graphics");
        if (graphics == 0)
        {
            checkJS.gameObject.renderer.enabled = true;
            checkTP.gameObject.renderer.enabled = false;
            CPcheckJS.gameObject.renderer.enabled = true;
            CPcheckTP.gameObject.renderer.enabled = false;
        }
        if (graphics == 1)
        {
            checkJS.gameObject.renderer.enabled = false;
            checkTP.gameObject.renderer.enabled = true;
            CPcheckJS.gameObject.renderer.enabled = false;
            CPcheckTP.gameObject.renderer.enabled = true;
        }
        // A time scale of 0 halts physics and WaitForSeconds coroutines, but Update still runs.
        Time.timeScale = 0;
    }

    public virtual void resume()
    {
        iTweenEvent.GetEvent(fader, "meneOut").Play();
        removeJoystick.gameObject.SetActiveRecursively(true);
        // The key is read again so that the same rule picks which menu to hide.
        checkPointSave = PlayerPrefs.GetInt("checkPointSave");
        if (checkPointSave == 0)
            menuPause.gameObject.SetActiveRecursively(false);
        if (checkPointSave == 1)
            menuPauseChP.gameObject.SetActiveRecursively(false);
        if (checkPointSave == 2)
            menuPauseChP.gameObject.SetActiveRecursively(false);
        audioToggler.gameObject.SetActiveRecursively(false);
        Time.timeScale = 1;
    }

    public virtual void CM()
    {
        EtceteraBinding.showWebPage("http://games-publisher.example/other-games/");
    }

    public virtual void ControlsJS()
    {
        // ControlsJS pairs graphics 0 with Good quality, and ControlsTP pairs 1 with Fastest.
        // pauseGame only restores the marks, not the quality level.
        QualitySettings.currentLevel = QualityLevel.Good;
        PlayerPrefs.SetInt("graphics", 0);
        checkJS.gameObject.renderer.enabled = true;
        checkTP.gameObject.renderer.enabled = false;
        CPcheckJS.gameObject.renderer.enabled = true;
        CPcheckTP.gameObject.renderer.enabled = false;
    }

    public virtual void ControlsTP()
    {
        QualitySettings.currentLevel = QualityLevel.Fastest;
        PlayerPrefs.SetInt("graphics", 1);
        checkJS.gameObject.renderer.enabled = false;
        checkTP.gameObject.renderer.enabled = true;
        CPcheckJS.gameObject.renderer.enabled = false;
        CPcheckTP.gameObject.renderer.enabled = true;
    }

    public virtual void restart()
    {
        // Time.timeScale carries over into the loaded scene, so it is reset to 1 first, or the new
        // scene would start frozen.
        Time.timeScale = 1f;
        Application.LoadLevel(Application.loadedLevel);
    }

    public virtual void exit()
    {
        Time.timeScale = 1f;
        Application.LoadLevel("menuTitle");
    }
}
