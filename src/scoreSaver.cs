/*
 * Loads the point scores for levels 1 to 22 from PlayerPrefs at start, groups them into totals and
 * reports each total through GameCenterBinding. Levels 1 to 16 form four groups of four, levels 17
 * to 22 form the vday group, and cCombined adds up only the four groups.
 */
using UnityEngine;
[System.Serializable]
public class scoreSaver : MonoBehaviour
{
    public int c1;
    public int c2;
    public int c3;
    public int c4;
    public int vday;
    public int cCombined;
    public int lev1;
    public int lev2;
    public int lev3;
    public int lev4;
    public int lev5;
    public int lev6;
    public int lev7;
    public int lev8;
    public int lev9;
    public int lev10;
    public int lev11;
    public int lev12;
    public int lev13;
    public int lev14;
    public int lev15;
    public int lev16;
    public int lev17;
    public int lev18;
    public int lev19;
    public int lev20;
    public int lev21;
    public int lev22;
    public virtual void Start()
    {
        loadScores();
    }
    /// <summary>
    /// Keys are built as pointscore followed by the level number, so level 7 reads pointscore7. An
    /// unset key gives 0, so a level that was never played adds nothing.
    /// </summary>
    public virtual void loadScores()
    { 
        lev1 = PlayerPrefs.GetInt("pointscore" + "1");
        lev2 = PlayerPrefs.GetInt("pointscore" + "2");
        lev3 = PlayerPrefs.GetInt("pointscore" + "3");
        lev4 = PlayerPrefs.GetInt("pointscore" + "4");
        lev5 = PlayerPrefs.GetInt("pointscore" + "5");
        lev6 = PlayerPrefs.GetInt("pointscore" + "6");
        lev7 = PlayerPrefs.GetInt("pointscore" + "7");
        lev8 = PlayerPrefs.GetInt("pointscore" + "8");
        lev9 = PlayerPrefs.GetInt("pointscore" + "9");
        lev10 = PlayerPrefs.GetInt("pointscore" + "10");
        lev11 = PlayerPrefs.GetInt("pointscore" + "11");
        lev12 = PlayerPrefs.GetInt("pointscore" + "12");
        lev13 = PlayerPrefs.GetInt("pointscore" + "13");
        lev14 = PlayerPrefs.GetInt("pointscore" + "14");
        lev15 = PlayerPrefs.GetInt("pointscore" + "15");
        lev16 = PlayerPrefs.GetInt("pointscore" + "16");
        lev17 = PlayerPrefs.GetInt("pointscore" + "17");
        lev18 = PlayerPrefs.GetInt("pointscore" + "18");
        lev19 = PlayerPrefs.GetInt("pointscore" + "19");
        lev20 = PlayerPrefs.GetInt("pointscore" + "20");
        lev21 = PlayerPrefs.GetInt("pointscore" + "21");
        lev22 = PlayerPrefs.GetInt("pointscore" + "22");
        // Example: scores of 10, 20, 0 and 5 in levels 1 to 4 give c1 = 35.
        c1 = lev1 + lev2 + lev3 + lev4;
        c2 = lev5 + lev6 + lev7 + lev8;
        c3 = lev9 + lev10 + lev11 + lev12;
        c4 = lev13 + lev14 + lev15 + lev16;
        vday = lev17 + lev18 +lev19 + lev20 + lev21 + lev22;
        // vday is not part of this total, so it is reported only under its own pmvday id.
        cCombined = c1 + c2 + c3 + c4;
        // Each call to loadScores also reports, so all six totals are sent again whenever scores
        // are reloaded.
        saveScores();    
    }
    /// <summary>
    /// Sends the totals without reloading them, so it reports whatever loadScores last computed.
    /// </summary>
    public virtual void saveScores()
    {
        GameCenterBinding.reportScore(c1, "pmc1");
        GameCenterBinding.reportScore(c2, "pmc2");
        GameCenterBinding.reportScore(c3, "pmc3");
        GameCenterBinding.reportScore(c4, "pmc4");
        GameCenterBinding.reportScore(vday, "pmvday");
        GameCenterBinding.reportScore(cCombined, "pmcombined");
    }
}
