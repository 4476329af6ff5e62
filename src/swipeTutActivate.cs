/*
 * Shows tutorial UI around a trigger zone. tut1 and swipeTut start hidden. Entering turns on
 * currentTutParent and pops the action button parent, and leaving hides currentTutParent and the
 * ButtonAction object. openTut shows the current tutorial and pauses the game.
 */
using UnityEngine;
[System.Serializable]
public class swipeTutActivate : MonoBehaviour
{
    public GameObject tut1;
    public GameObject actionButtonParent;
    public GameObject actionButton;
    public GameObject currentTutParent;
    public GameObject currentTut;
    public GameObject swipeTut;
    public virtual void Start()
    {
        tut1.SetActiveRecursively(false);
        swipeTut.SetActiveRecursively(false);
    }
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            currentTutParent.gameObject.active = true;
            // GameObject.Find returns only active objects, so actionButtonParent must still be
            // active at the moment the player enters.
            actionButtonParent = GameObject.Find("actionButtonParent");
            actionButtonParent.SetActiveRecursively(true);
            iTweenEvent.GetEvent(actionButtonParent, "pop").Play();
        }
    }
    public virtual void OnTriggerExit(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            currentTutParent.gameObject.active = false;
            // Only ButtonAction is turned off on exit, so its parent stays active and can be found
            // again on the next entry.
            actionButton = GameObject.Find("ButtonAction");
            actionButton.SetActiveRecursively(false);
        }
    }
    public virtual void openTut()
    {
        currentTutParent = GameObject.Find("currentTutParent");
        currentTutParent.SetActiveRecursively(true);
        // Time scale stays at 0 until other code resets it, as restart and exit in
        // settingsTitleMenu do.
        Time.timeScale = 0;
    }
}
