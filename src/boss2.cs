using UnityEngine;
using System.Collections;

/// <summary>
/// A boss started by its cutscene trigger: introScene plays its intro, startHealth fills and shows
/// its health, and the player's hits ("snowball") bring it down.
/// </summary>
[System.Serializable]
public class boss2 : MonoBehaviour
{
    public int health;
    public int fullHealth = 10;
    public TextMesh healthGUI;
    public GameObject healthBar;
    public Animation animationTarget;
    public AudioSource baddieHitSound;
    public GameObject particlePoof;
    public bool shot;
    public GameObject target;

    public virtual void introScene()
    {
        animationTarget.Play("intro");
    }

    /// <summary>
    /// Shows the health bar and fills it one point every 0.1 s.
    /// </summary>
    public virtual IEnumerator startHealth()
    {
        healthBar.gameObject.SetActiveRecursively(true);
        while (health < fullHealth)
        {
            health++;
            showHealth();
            yield return new WaitForSeconds(0.1f);
        }
    }

    public virtual void showHealth()
    {
        healthGUI.text = "" + health;
    }

    public virtual void snowball(int damage)
    {
        baddieHitSound.Play();
        health -= damage;
        showHealth();
        if (health < 1)
            bossDeath();
    }

    /// <summary>
    /// Ends the boss, from a lethal hit or from a ball of death rolled into it.
    /// </summary>
    public virtual void bossDeath()
    {
        target = GameObject.Find("dude");
        scoreKeeper someScript = (scoreKeeper)target.GetComponent(typeof(scoreKeeper));
        shot = true;
        GameObject poofOne = (GameObject)Instantiate(particlePoof, transform.position, Quaternion.identity);
        someScript.baddiePointBoss();
        Destroy(this.gameObject);
    }
}
