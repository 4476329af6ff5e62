/*
 * Handles settings buttons on the title and pause menus: quality presets, fullscreen, a web page
 * link, and restarting or leaving the level. Start reapplies the stored graphics choice, where 0
 * selects ControlsJS and 1 selects ControlsTP. Each of these sets a quality level, saves the
 * choice and shows the matching pair of check marks on both menus.
 */
using UnityEngine;
[System.Serializable]
public class settingsTitleMenu : MonoBehaviour
{
    public GameObject menuPause;
    public GameObject menuPauseChP;
    public GameObject removeJoystick;
    public bool needsPause = true;
    public int checkPointSave;
    public GameObject fader;
    public GameObject CMmore;
    public int controls = 1;
    public int graphics;
    public GameObject checkJS;
    public GameObject checkTP;
    public GameObject CPcheckJS;
    public GameObject CPcheckTP;
    public GameObject audioToggler;
    public virtual void bestPerformance()
    {
        QualitySettings.currentLevel = QualityLevel.Fastest;
    }
    public virtual void bestQuality()
    {
        QualitySettings.currentLevel = QualityLevel.Good;
    }
    public virtual void Start()
    {
        graphics = PlayerPrefs.GetInt("graphics");
        // Any other stored value leaves quality and the check marks unchanged; an unset key reads
        // as 0 and so selects ControlsJS.
        if (graphics == 0) ControlsJS();
        if (graphics == 1) ControlsTP();
    }
    public virtual void toggleScreen()
    {
        Screen.fullScreen = !Screen.fullScreen;
    }
    public virtual void CM()
    {
        EtceteraBinding.showWebPage ("http://studio.example/wordpress/other-games/");
    }
    public virtual void ControlsJS()
    {
        QualitySettings.currentLevel = QualityLevel.Good;
        PlayerPrefs.SetInt("graphics", 0);
        // The CP pair mirrors the first pair, so both menus always show the same selection.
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
    /// <summary>
    /// Time scale is set back to 1 before loading because it carries over across scene loads, and a
    /// paused game would otherwise start the reloaded scene frozen.
    /// </summary>
    public virtual void restart()
    {
        Time.timeScale = 1;
        Application.LoadLevel(Application.loadedLevel);
    }
    /// <summary>
    /// Loads the scene named menuTitle by name, so that scene must be included in the build.
    /// </summary>
    public virtual void exit()
    {
        Time.timeScale = 1;
        Application.LoadLevel("menuTitle");
    }
}
