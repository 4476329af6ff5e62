/*
 * Tracks a level's score, health, collectibles and end-of-level tally, keeps them in PlayerPrefs
 * and drives the HUD text meshes and menus. Awake reads saved settings and the level string, and
 * Start builds per-level keys such as "pointscore"+level and fills the HUD. Handlers such as
 * Candy, Present and ApplyDamage then change score, orbsCurr and health, and every scoring path
 * raises stageHigh and saves it at once when score passes it. beatLevel starts a repeating
 * CountdownOrbs, which drains orbsCurr into orbsEnd and then runs displayTotols to add bonuses and
 * show the final score. death either opens a death menu or, in the dragon game, ends the run
 * through beatLevel; takeDamage gates hits and is set again by redFlash and checkPointLoad.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class scoreKeeper : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Read from PlayerPrefs in Awake; startSounds plays its pop and slide sequence only when this
    /// is 0.
    /// </summary>
    public int cutscene;
    public int blueDScoreHigh;
    public string level;
    /// <summary>
    /// Hearts left; ApplyDamage hides the icon that matches the new value, and death follows once
    /// it drops below 1.
    /// </summary>
    public int health = 4;
    public int seconds = 300;
    public int secondsEnd;
    /// <summary>
    /// Points built up during the end tally: 10 for each orb counted down plus 1000 for each
    /// currencyProc. displayTotols adds it to score.
    /// </summary>
    public int orbsEnd;
    public UnityEngine.TextMesh orbsEndGUI;
    public UnityEngine.GameObject badGuys;
    public UnityEngine.GameObject redSquare;
    /// <summary>
    /// Gate for ApplyDamage and OnDeath. It starts false, is cleared by each hit and by beatLevel,
    /// and is set true by redFlash and checkPointLoad.
    /// </summary>
    public bool takeDamage;
    public UnityEngine.GameObject health1;
    public UnityEngine.GameObject health2;
    public UnityEngine.GameObject health3;
    public UnityEngine.GameObject health4;
    public UnityEngine.GameObject cam2;
    public UnityEngine.GameObject menuDeath;
    public UnityEngine.GameObject menuDeathChP;
    public UnityEngine.GameObject menulevelComplete;
    public pauseMenu PauseMenu;
    public UnityEngine.GameObject endTextureBG;
    public UnityEngine.GameObject HUDpaperclips;
    public UnityEngine.GameObject menuCompleteButtons;
    public bool dragonGame;
    public UnityEngine.GameObject nextButton;
    public UnityEngine.Texture dragonTotals;
    public UnityEngine.GameObject HUDhighScore;
    public int vdayHearts;
    public UnityEngine.TextMesh vdayHeartsGUI;
    public UnityEngine.GameObject mainHud;
    public bool levelComplete;
    public UnityEngine.GameObject deathParticle;
    public UnityEngine.GameObject gameHudGUI;
    public UnityEngine.TextMesh timeRemaining;
    public UnityEngine.TextMesh timeBonusGUI;
    public UnityEngine.TextMesh timeGUI;
    public UnityEngine.TextMesh finalScoreGUI;
    public UnityEngine.TextMesh stageHighGUI;
    public UnityEngine.TextMesh keysBonus;
    public UnityEngine.GameObject newHigh;
    public UnityEngine.TextMesh orbsGUI;
    /// <summary>
    /// Buttons held this run: Candy adds one, levelSpawn restores it from "restButtons", and
    /// CountdownOrbs counts it down to 0 at level end.
    /// </summary>
    public int orbsCurr;
    public UnityEngine.GameObject controls;
    public UnityEngine.TextMesh scoreGUI;
    public UnityEngine.TextMesh levelGUI;
    public UnityEngine.TextMesh highScoreGUI;
    public UnityEngine.TextMesh dbGUI;
    public UnityEngine.TextMesh bluedbGUI;
    public UnityEngine.TextMesh bonusGUI;
    public UnityEngine.TextMesh jigTotalGUI;
    public bool beatLevelSwitch;
    public bool enterLevelSwitch;
    public UnityEngine.AudioSource countSound;
    public UnityEngine.AudioSource totalSound;
    public UnityEngine.AudioSource collectHeart;
    public UnityEngine.AudioSource collectPCSound;
    public UnityEngine.AudioSource collectSound;
    public UnityEngine.GameObject currencyProcSpawner;
    public UnityEngine.GameObject CurrencyAlert;
    public UnityEngine.GameObject currTracker;
    public UnityEngine.AudioSource beatLevelSound;
    public UnityEngine.AudioSource diedSound;
    public UnityEngine.AudioSource takeDamageSound;
    public UnityEngine.AudioSource breakIce;
    public int score;
    public int highscore;
    /// <summary>
    /// Best score for this level, stored under "pointscore"+level and rewritten as soon as score
    /// exceeds it.
    /// </summary>
    public int stageHigh;
    public int dbScore;
    public int dbHighScore;
    public int jigTotal;
    /// <summary>
    /// Presents collected this run, shown as n/3. It picks the bonus in displayTotols and is saved
    /// by beatLevel as "jigscore"+level.
    /// </summary>
    public int blueDScore;
    public int blueDbHighScore;
    /// <summary>
    /// Stays true while CountdownOrbs still has orbs to count; set false on the tick that finds
    /// orbsCurr at 0, so that tick counts nothing.
    /// </summary>
    public bool isending = true;
    public UnityEngine.GameObject popTotal;
    public UnityEngine.GameObject popKeys;
    public UnityEngine.GameObject popOrbs;
    public UnityEngine.GameObject damageParticle;
    public UnityEngine.GameObject fireButton;
    public UnityEngine.GameObject flyButton;
    public int restScore;
    public int restButtons;
    public int restClips;
    public UnityEngine.GameObject gameMusic;
    public int orbsCount;
    public int vdayHud;
    public UnityEngine.GameObject vdayHudObject;
    public int gotten;
    public int jigNumber;
    public string thisLevel;
    /// <summary>
    /// 0 means a fresh spawn and the plain death menu, 2 means resume at the checkpoint with
    /// restored stats, and both 1 and 2 show the checkpoint death menu.
    /// </summary>
    public int checkPointSave;
    public UnityEngine.GameObject fader;
    public int toggleButtons = 1;
    public UnityEngine.AudioSource pop;
    public UnityEngine.AudioSource slide;
    /// <summary>
    /// The level string parsed as an integer; beatLevel uses it to raise highestBeat.
    /// </summary>
    public int levelBeat;
    public int highestBeat;
    public int highestLocal;
    public int highestCloud;
    public bool highScoreMode;
    private bool canEnter = true;
    private UnityEngine.Transform thisTransform;
    public int addto = 2;
    public int gameHigh;
    public scoreSaver scoreSaver;
    public UnityEngine.GameObject target;

    public virtual void Awake()
    {
        // Runs before Start, so every field Start uses is loaded first. level is the suffix of all
        // per-level keys: "5" gives "pointscore5", "jigscore5" and levelBeat 5.
        vdayHud = UnityEngine.PlayerPrefs.GetInt("vdayHud");
        cutscene = UnityEngine.PlayerPrefs.GetInt("cutscene");
        // The second argument is the value returned when the key is missing, so gameHigh and
        // toggleButtons keep their field values, 0 and 1, on a first run.
        gameHigh = UnityEngine.PlayerPrefs.GetInt("game high", gameHigh);
        jigTotal = UnityEngine.PlayerPrefs.GetInt("jigTotal");
        level = UnityEngine.PlayerPrefs.GetString("gotoLevel");
        toggleButtons = UnityEngine.PlayerPrefs.GetInt("toggleButtons", toggleButtons);
        levelBeat = UnityScript.Lang.UnityBuiltins.parseInt(level);
        highestBeat = UnityEngine.PlayerPrefs.GetInt("highestBeat");
    }

    public virtual System.Collections.IEnumerator Start()
    {
        if (vdayHud == 1)
            iTweenEvent.GetEvent(vdayHudObject, "vdayHud").Play();
        HUDhighScore.gameObject.SetActiveRecursively(false);
        highestCloud = P31Prefs.getInt("highestCloud");
        controls.SetActiveRecursively(false);
        thisLevel = RuntimeServices.op_Addition("stage", level);
        checkPointSave = UnityEngine.PlayerPrefs.GetInt("checkPointSave");
        // The default is blueDScore's value at this moment; beatLevel compares the run's count
        // against this stored best.
        blueDScoreHigh = UnityEngine.PlayerPrefs.GetInt(RuntimeServices.op_Addition("jigscore", level), blueDScore);
        // The present counter always opens at "0/3"; levelSpawn rewrites it when resuming from a
        // checkpoint.
        bluedbGUI.text = RuntimeServices.op_Addition(0, "/3");
        // Started without waiting, so its pops play during the fade in and the two-second wait
        // below.
        StartCoroutine_Auto(startSounds());
        stageHigh = UnityEngine.PlayerPrefs.GetInt(RuntimeServices.op_Addition("pointscore", level), stageHigh);
        stageHighGUI.text = RuntimeServices.op_Addition(string.Empty, stageHigh);
        orbsGUI.text = RuntimeServices.op_Addition(string.Empty, orbsCurr);
        jigTotalGUI.text = RuntimeServices.op_Addition("x", jigTotal);
        iTweenEvent.GetEvent(fader, "fadeIn").Play();
        // gameMusic is found by name only after this wait; death checks it for null, while
        // checkPointLoad uses it directly.
        yield return new UnityEngine.WaitForSeconds(2);
        gameMusic = UnityEngine.GameObject.Find("gameMusic");
        if (toggleButtons == 1)
        {
            controls.SetActiveRecursively(true);
            fireButton.gameObject.SetActiveRecursively(false);
            flyButton.gameObject.SetActiveRecursively(false);
            // The vday HUD is hidden only here, inside the on-screen controls branch.
            if (vdayHud == 0)
                vdayHudObject.gameObject.SetActiveRecursively(false);
        }
    }

    public virtual System.Collections.IEnumerator startSounds()
    {
        // Three pops at 1.5, 1.75 and 2.0 seconds after the call, then two slides at 2.25 and 2.5
        // seconds.
        if (cutscene == 0)
        {
            yield return new UnityEngine.WaitForSeconds(1.5f);
            pop.Play();
            yield return new UnityEngine.WaitForSeconds(0.25f);
            pop.Play();
            yield return new UnityEngine.WaitForSeconds(0.25f);
            pop.Play();
            yield return new UnityEngine.WaitForSeconds(0.25f);
            slide.Play();
            yield return new UnityEngine.WaitForSeconds(0.25f);
            slide.Play();
        }
    }

    public virtual void levelSpawn()
    {
        UnityEngine.GameObject spawnPoint = UnityEngine.GameObject.Find("spawnPoint");
        UnityEngine.GameObject checkPoint = UnityEngine.GameObject.Find("checkPoint");
        // A value of 1 matches neither branch, so the object keeps the position it already has.
        if (checkPointSave == 0)
            transform.position = spawnPoint.transform.position;
        if (checkPointSave == 2)
        {
            transform.position = checkPoint.transform.position;
            // Reads back the snapshot written by saveStatsRestart, so score, buttons and presents
            // resume from the moment that snapshot was taken.
            score = UnityEngine.PlayerPrefs.GetInt("restScore");
            orbsCurr = UnityEngine.PlayerPrefs.GetInt("restButtons");
            blueDScore = UnityEngine.PlayerPrefs.GetInt("restClips");
            scoreGUI.text = RuntimeServices.op_Addition(string.Empty, score);
            orbsGUI.text = RuntimeServices.op_Addition(string.Empty, orbsCurr);
            bluedbGUI.text = RuntimeServices.op_Addition(blueDScore, "/3");
        }
    }

    public virtual void spawn()
    {
    }

    public virtual System.Collections.IEnumerator redFlash()
    {
        // Shows the red overlay for 0.1 seconds, then waits one more second before setting
        // takeDamage, which gives about 1.1 seconds without damage after a hit.
        redSquare.renderer.enabled = true;
        yield return new UnityEngine.WaitForSeconds(0.1f);
        redSquare.renderer.enabled = false;
        yield return new UnityEngine.WaitForSeconds(1);
        takeDamage = true;
    }

    public virtual void ApplyDamage(int damage)
    {
        // When takeDamage is false, health stays as it is, but the chain below still runs on the
        // current value.
        if (takeDamage)
        {
            health -= damage;
            takeDamage = false;
            takeDamageSound.Play();
            iTweenEvent.GetEvent(cam2, "Shake").Play();
            takeDamage = false;
        }
        // With damage 1, a hit at 4 leaves 3 and deactivates health4, and the next hit leaves 2
        // and stops rendering health3. Each of these steps starts redFlash, which sets takeDamage
        // again.
        if (health == 3)
        {
            StartCoroutine_Auto(redFlash());
            health4.gameObject.active = false;
        }
        else
        {
            if (health == 2)
            {
                StartCoroutine_Auto(redFlash());
                health3.gameObject.renderer.enabled = false;
            }
            else
            {
                if (health == 1)
                {
                    StartCoroutine_Auto(redFlash());
                    health2.gameObject.renderer.enabled = false;
                }
                else
                {
                    if (health < 1)
                        health1.gameObject.renderer.enabled = false;
                }
            }
        }
        // Death comes below 1, so a hit for more damage than remains ends the player too.
        if (health < 1)
            death();
    }

    public virtual void saveStatsRestart()
    {
        // These keys carry no level suffix, so the snapshot is shared by every level and is read
        // only when checkPointSave is 2.
        UnityEngine.PlayerPrefs.SetInt("restScore", score);
        UnityEngine.PlayerPrefs.SetInt("restButtons", orbsCurr);
        UnityEngine.PlayerPrefs.SetInt("restClips", blueDScore);
    }

    /// <summary>
    /// This restores three hearts only, and the fourth icon stays hidden. It also re-enables this
    /// object, which death deactivated, damage and pausing, which death and the last hit turned
    /// off, and restarts the level music if it is not playing.
    /// </summary>
    public virtual void checkPointLoad()
    {
        health = 3;
        takeDamage = true;
        PauseMenu.canPause();
        health1.gameObject.renderer.enabled = true;
        health2.gameObject.renderer.enabled = true;
        health3.gameObject.renderer.enabled = true;
        UnityEngine.GameObject checkPoint = UnityEngine.GameObject.Find("checkPoint");
        transform.position = checkPoint.transform.position;
        gameObject.active = true;
        gameObject.BroadcastMessage("zposReset");
        // death only deactivates the music object, so it can be activated again here; it relies on
        // Start having found gameMusic.
        gameMusic.gameObject.active = true;
        if (!gameMusic.gameObject.audio.isPlaying)
            gameMusic.gameObject.audio.Play();
        menuDeathChP.SetActiveRecursively(false);
        // BroadcastMessage reaches this object and all of its children, as does zposReset above.
        gameObject.BroadcastMessage("nodragonCostume");
    }

    public virtual System.Collections.IEnumerator heart()
    {
        collectPCSound.Play();
        // Refills to 3 only from below 3. At 3 or 4 only the sound plays, and a collection at 4
        // lowers nothing. Icons return one at a time, 0.2 seconds apart.
        if (health < 3)
        {
            health = 3;
            health1.gameObject.renderer.enabled = true;
            iTweenEvent.GetEvent(health1, "popBack").Play();
            pop.Play();
            yield return new UnityEngine.WaitForSeconds(0.2f);
            health2.gameObject.renderer.enabled = true;
            pop.Play();
            iTweenEvent.GetEvent(health2, "popBack").Play();
            yield return new UnityEngine.WaitForSeconds(0.2f);
            health3.gameObject.renderer.enabled = true;
            pop.Play();
            iTweenEvent.GetEvent(health3, "popBack").Play();
        }
    }

    public virtual void vheart()
    {
        collectPCSound.Play();
        vdayHearts++;
        vdayHeartsGUI.text = RuntimeServices.op_Addition(string.Empty, vdayHearts);
        // Only the twentieth heart opens the end door, because the test is for equality; later
        // hearts do not start it again.
        if (vdayHearts == 20)
            StartCoroutine_Auto(endDoor());
    }

    public virtual void OnDeath()
    {
        // Ends the player whatever health is left, but only while takeDamage is true, so the
        // window after a hit and a completed level both block it.
        if (takeDamage)
            death();
    }

    public virtual void baddiePoint100()
    {
        // The same add, show and save-best steps appear in every scoring method, so the best is
        // written to PlayerPrefs on each increase, not only at level end.
        score += 100;
        scoreGUI.text = RuntimeServices.op_Addition(string.Empty, score);
        if (score > stageHigh)
        {
            stageHigh = score;
            UnityEngine.PlayerPrefs.SetInt(RuntimeServices.op_Addition("pointscore", level), stageHigh);
            stageHighGUI.text = RuntimeServices.op_Addition(string.Empty, stageHigh);
        }
    }

    public virtual void baddiePointBoss()
    {
        // Gives the same 100 points as baddiePoint100.
        score += 100;
        scoreGUI.text = RuntimeServices.op_Addition(string.Empty, score);
        if (score > stageHigh)
        {
            stageHigh = score;
            UnityEngine.PlayerPrefs.SetInt(RuntimeServices.op_Addition("pointscore", level), stageHigh);
            stageHighGUI.text = RuntimeServices.op_Addition(string.Empty, stageHigh);
        }
    }

    public virtual void tenPoints()
    {
        score += 10;
        scoreGUI.text = RuntimeServices.op_Addition(string.Empty, score);
        if (score > stageHigh)
        {
            stageHigh = score;
            UnityEngine.PlayerPrefs.SetInt(RuntimeServices.op_Addition("pointscore", level), stageHigh);
            stageHighGUI.text = RuntimeServices.op_Addition(string.Empty, stageHigh);
        }
    }

    public virtual void blockPoint20()
    {
        breakIce.Play();
        // 20 points, with the ice sound played first.
        score += 20;
        scoreGUI.text = RuntimeServices.op_Addition(string.Empty, score);
        if (score > stageHigh)
        {
            stageHigh = score;
            UnityEngine.PlayerPrefs.SetInt(RuntimeServices.op_Addition("pointscore", level), stageHigh);
            stageHighGUI.text = RuntimeServices.op_Addition(string.Empty, stageHigh);
        }
    }

    public virtual void Present()
    {
        collectPCSound.Play();
        // Raises the per-run count behind the present bonus and the lifetime jigTotal, which is
        // saved at once and so survives a death.
        blueDScore++;
        score += 1000;
        scoreGUI.text = RuntimeServices.op_Addition(string.Empty, score);
        bluedbGUI.text = RuntimeServices.op_Addition(blueDScore, "/3");
        jigTotal++;
        jigTotalGUI.text = RuntimeServices.op_Addition("x", jigTotal);
        UnityEngine.PlayerPrefs.SetInt("jigTotal", jigTotal);
        if (score > stageHigh)
        {
            stageHigh = score;
            UnityEngine.PlayerPrefs.SetInt(RuntimeServices.op_Addition("pointscore", level), stageHigh);
            stageHighGUI.text = RuntimeServices.op_Addition(string.Empty, stageHigh);
        }
    }

    public virtual void PresentnotCollected()
    {
        collectPCSound.Play();
        // Adds only the 1000 points and touches neither present counter.
        score += 1000;
        scoreGUI.text = RuntimeServices.op_Addition(string.Empty, score);
        if (score > stageHigh)
        {
            stageHigh = score;
            UnityEngine.PlayerPrefs.SetInt(RuntimeServices.op_Addition("pointscore", level), stageHigh);
            stageHighGUI.text = RuntimeServices.op_Addition(string.Empty, stageHigh);
        }
    }

    public virtual void currencyProc()
    {
        // Called from CountdownOrbs at each multiple of 50. It adds one through CurrencyTracker,
        // spawns an alert at the spawner, and adds 1000 to orbsEnd on top of the 10 per orb.
        CurrencyTracker currScript = (CurrencyTracker)currTracker.GetComponent(typeof(CurrencyTracker));
        currScript.add1();
        pop.Play();
        UnityEngine.GameObject currency = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(CurrencyAlert, currencyProcSpawner.transform.position, currencyProcSpawner.transform.rotation);
        iTweenEvent.GetEvent(popOrbs, "pop").Play();
        orbsEnd += 1000;
        orbsEndGUI.text = RuntimeServices.op_Addition(string.Empty, orbsEnd);
    }

    public virtual void Candy()
    {
        collectSound.Play();
        // Raises both dbScore, shown as "X"+n, and orbsCurr, and adds 100 points.
        dbScore++;
        score += 100;
        scoreGUI.text = RuntimeServices.op_Addition(string.Empty, score);
        dbGUI.text = RuntimeServices.op_Addition("X", dbScore);
        orbsCurr++;
        orbsGUI.text = RuntimeServices.op_Addition(string.Empty, orbsCurr);
        if (score > stageHigh)
        {
            stageHigh = score;
            UnityEngine.PlayerPrefs.SetInt(RuntimeServices.op_Addition("pointscore", level), stageHigh);
            stageHighGUI.text = RuntimeServices.op_Addition(string.Empty, stageHigh);
        }
    }

    public virtual void setDragonGame()
    {
        // Swaps the paperclip HUD for the high-score HUD. dragonGame changes how death and the end
        // tally behave.
        dragonGame = true;
        HUDpaperclips.gameObject.SetActiveRecursively(false);
        HUDhighScore.gameObject.SetActiveRecursively(true);
    }

    public virtual void CountdownOrbs()
    {
        // Runs every 0.03 seconds from beatLevel. From 120 orbs, the ticks at 100 and 50 call
        // currencyProc, so orbsEnd reaches 120*10 + 2*1000 = 3200 after 120 ticks (3.6 seconds),
        // and the 121st tick starts displayTotols.
        if (orbsCurr == 0)
        {
            CancelInvoke("CountdownOrbs");
            StartCoroutine_Auto(displayTotols());
            isending = false;
        }
        if (isending)
        {
            // Tested before the decrement, so each multiple of 50 up to 950 is reached exactly
            // once; counts above 950 earn no further bonus.
            if (orbsCurr == 50 || orbsCurr == 100 || orbsCurr == 150 || orbsCurr == 200
                || orbsCurr == 250 || orbsCurr == 300 || orbsCurr == 350 || orbsCurr == 400
                || orbsCurr == 450 || orbsCurr == 500 || orbsCurr == 550 || orbsCurr == 600
                || orbsCurr == 650 || orbsCurr == 700 || orbsCurr == 750 || orbsCurr == 800
                || orbsCurr == 850 || orbsCurr == 900 || orbsCurr == 950)
                currencyProc();
            countSound.Play();
            orbsCurr--;
            orbsGUI.text = RuntimeServices.op_Addition(string.Empty, orbsCurr);
            orbsEnd += 10;
            orbsEndGUI.text = RuntimeServices.op_Addition(string.Empty, orbsEnd);
        }
    }

    public virtual void beatLevel()
    {
        // Keeps the total before CountdownOrbs drains orbsCurr to 0; displayTotols reads it for
        // achievements.
        orbsCount = orbsCurr;
        // The first tick comes 0.5 seconds after this call.
        InvokeRepeating("CountdownOrbs", 0.5f, 0.03f);
        orbsEndGUI.text = RuntimeServices.op_Addition(string.Empty, 0);
        PauseMenu.needsPause = false;
        // Clearing takeDamage stops ApplyDamage and OnDeath, and levelComplete makes any later
        // death call do nothing.
        takeDamage = false;
        levelComplete = true;
        UnityEngine.PlayerPrefs.SetInt(RuntimeServices.op_Addition("complete", level), 1);
        // Uses >=, so an equal count is written again.
        if (blueDScore >= blueDScoreHigh)
            UnityEngine.PlayerPrefs.SetInt(RuntimeServices.op_Addition("jigscore", level), blueDScore);
        // Progress is tracked only outside the dragon game. The cloud value follows highestBeat
        // whenever highestBeat is at least as high.
        if (!dragonGame)
        {
            if (levelBeat > highestBeat)
            {
                highestBeat = levelBeat;
                UnityEngine.PlayerPrefs.SetInt("highestBeat", highestBeat);
            }
            if (highestBeat >= highestCloud)
            {
                highestCloud = highestBeat;
                P31Prefs.setInt("highestCloud", highestCloud);
            }
        }
        mainHud.SetActiveRecursively(false);
        menulevelComplete.SetActiveRecursively(true);
        controls.SetActiveRecursively(false);
        // The dragon variant shows the stage best, hides the key bonus by setting its alpha to 0,
        // and swaps the background texture.
        if (dragonGame)
        {
            stageHighGUI.gameObject.SetActiveRecursively(true);
            UnityEngine.Color color = keysBonus.gameObject.renderer.material.color;
            color.a = 0f;
            keysBonus.gameObject.renderer.material.color = color;
            endTextureBG.gameObject.renderer.material.mainTexture = dragonTotals;
        }
    }

    public virtual System.Collections.IEnumerator displayTotols()
    {
        yield return new UnityEngine.WaitForSeconds(0.5f);
        // The branches exclude one another: 3 or more gives 5000, 2 gives 2500, 1 gives 1500 and 0
        // gives nothing. With 2 presents, score 8000 and orbsEnd 3200, the total is 8000+2500+3200
        // = 13700.
        if (blueDScore > 2)
        {
            score += 5000;
            totalSound.Play();
            keysBonus.text = "3/3 \n 5000";
        }
        if (blueDScore == 2)
        {
            score += 2500;
            totalSound.Play();
            keysBonus.text = "2/3 \n 2500";
        }
        if (blueDScore == 1)
        {
            score += 1500;
            totalSound.Play();
            keysBonus.text = "1/3 \n 1500";
        }
        if (blueDScore == 0)
        {
            score += 0;
            totalSound.Play();
            keysBonus.text = "0/3 \n 0 Points";
        }
        iTweenEvent.GetEvent(popKeys, "pop").Play();
        if (vdayHearts > 20)
            GameCenterBinding.reportAchievement("extraheart", 100);
        yield return new UnityEngine.WaitForSeconds(0.5f);
        // orbsEnd already holds the 1000-point milestones added by currencyProc.
        score += orbsEnd;
        totalSound.Play();
        finalScoreGUI.text = RuntimeServices.op_Addition(string.Empty, score);
        iTweenEvent.GetEvent(popTotal, "pop").Play();
        if (score > stageHigh)
        {
            stageHigh = score;
            UnityEngine.PlayerPrefs.SetInt(RuntimeServices.op_Addition("pointscore", level), stageHigh);
            // The "New " prefix marks a best set by this total.
            stageHighGUI.text = RuntimeServices.op_Addition("New ", stageHigh);
            totalSound.Play();
            newHigh.SetActiveRecursively(true);
        }
        yield return new UnityEngine.WaitForSeconds(0.5f);
        if (dragonGame)
        {
            // Reports stageHigh rather than this run's score. The score thresholds below are
            // 20000, 25000, 100000 and 150000, and the orb thresholds are 150, 50 and 500.
            GameCenterBinding.reportScore(stageHigh, "dragndash");
            if (score > 19999)
                GameCenterBinding.reportAchievement("ddscore1", 100);
            if (score > 24999)
                GameCenterBinding.reportAchievement("ddscore2", 100);
            if (score > 99999)
                GameCenterBinding.reportAchievement("ddscore3", 100);
            if (score > 149999)
                GameCenterBinding.reportAchievement("ddscore4", 100);
            if (orbsCount > 149)
                GameCenterBinding.reportAchievement("sb150", 100);
            if (orbsCount > 49)
                GameCenterBinding.reportAchievement("gb1", 100);
            if (orbsCount > 499)
                GameCenterBinding.reportAchievement("gb10", 100);
        }
        scoreSaver.loadScores();
        yield return new UnityEngine.WaitForSeconds(0.5f);
        // Level "16" loads its cutscene scene instead of going on to the buttons below.
        if (level == RuntimeServices.op_Addition(string.Empty, 16))
            UnityEngine.Application.LoadLevel("level16cut");
        menuCompleteButtons.SetActiveRecursively(true);
        // The dragon game hides the next button, so only the other completion buttons stay.
        if (dragonGame)
            nextButton.SetActiveRecursively(false);
    }

    public virtual void saveStuff()
    {
    }

    public virtual void death()
    {
        // A death after the level is complete is ignored. In the dragon game, death ends the run
        // through beatLevel instead of showing a death menu.
        if (!dragonGame && !levelComplete)
        {
            // The music is deactivated, not destroyed, so checkPointLoad can start it again; the
            // other music objects are found by name and destroyed.
            PauseMenu.needsPause = false;
            if (gameMusic)
                gameMusic.gameObject.active = false;
            UnityEngine.GameObject soundKeyMusic = UnityEngine.GameObject.Find("soundKeyMusic");
            if (soundKeyMusic)
                UnityEngine.Object.Destroy(soundKeyMusic);
            UnityEngine.GameObject bossMusic = UnityEngine.GameObject.Find("bossMusic");
            if (bossMusic)
                UnityEngine.Object.Destroy(bossMusic);
            diedSound.Play();
            UnityEngine.GameObject deathPuff = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(deathParticle, transform.position, UnityEngine.Quaternion.identity);
            scoreSaver.loadScores();
            controls.SetActiveRecursively(false);
            // Deactivating this object also stops coroutines it is running, such as a pending
            // redFlash.
            gameObject.active = false;
            iTweenEvent.GetEvent(fader, "menuHalfFade").Play();
            // Read again here rather than kept from Start, so the menu follows the value stored at
            // the time of death.
            checkPointSave = UnityEngine.PlayerPrefs.GetInt("checkPointSave");
            if (checkPointSave == 1)
                menuDeathChP.SetActiveRecursively(true);
            if (checkPointSave == 2)
                menuDeathChP.SetActiveRecursively(true);
            if (checkPointSave == 0)
                menuDeath.SetActiveRecursively(true);
        }

        // beatLevel sets levelComplete, so a second death call in the dragon game does nothing.
        if (dragonGame && !levelComplete)
        {
            beatLevel();
            if (gameMusic)
                UnityEngine.Object.Destroy(gameMusic);
            diedSound.Play();
        }
    }

    public virtual void endLevel()
    {
        // Only hides the on-screen controls; score and menus stay unchanged.
        controls.SetActiveRecursively(false);
    }

    public virtual System.Collections.IEnumerator endDoor()
    {
        // Needs an object named "enddoor" with a vday_endDoor component.
        UnityEngine.GameObject door = UnityEngine.GameObject.Find("enddoor");
        vday_endDoor doorScript = (vday_endDoor)door.GetComponent(typeof(vday_endDoor));
        gameObject.SendMessage("cutsceneLeft");
        // Runs on the door's own script, so the opening does not depend on this object staying
        // active. cutsceneEnd follows 2.5 seconds after cutsceneLeft.
        doorScript.StartCoroutine_Auto(doorScript.openDoor());
        yield return new UnityEngine.WaitForSeconds(2.5f);
        gameObject.SendMessage("cutsceneEnd");
    }

    public virtual void Main()
    {
    }
}
