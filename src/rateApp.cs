/*
 * Three seconds after the scene starts, reads the highest beaten level and shows a review prompt
 * through EtceteraBinding if it is at least 2.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class rateApp : MonoBehaviour
{
    public int beatlevel;
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(3);
        // A missing key reads as 0, so players who have not beaten a level are not asked.
        beatlevel = PlayerPrefs.GetInt("highestBeat");
        if (beatlevel >= 2)
            Ask();
    }
    public virtual void Ask()
    {
        Debug.Log("rate app started");   
        EtceteraBinding.askForReview ("Enjoying your Adventure?", "Take a second to rate or review so we can keep the levels and updates coming! THANKS!", "http://itunes.apple.com/us/app/paper-monsters/idYOUR_APP_ID?mt=8");
    }
}
