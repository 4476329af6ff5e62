/*
 * Holds the position and size of three on-screen controls (fire, jump and pad) and loads all of
 * them from PlayerPrefs in Start. Each nudge method moves one coordinate by amount and writes that
 * key back at once. The size methods change height and width together only in memory, so
 * saveControls must run for sizes to persist. Unset keys read as 0, so on a first run every
 * control has zero position and size.
 */
using UnityEngine;
[System.Serializable]
public class setControls : MonoBehaviour
{
    /// <summary>
    /// This is the step used by every nudge and resize. For example, padRight with padX at 100
    /// gives 105.
    /// </summary>
    public int amount = 5;
    public int fireX;
    public int fireY;
    public int fireH;
    public int fireW;
    public int jumpX;
    public int jumpY;
    public int jumpH;
    public int jumpW;
    public int padX;
    public int padY;
    public int padH;
    public int padW;
    public virtual void Start()
    {
        fireX = PlayerPrefs.GetInt("fireX");
        fireY = PlayerPrefs.GetInt("fireY");
        fireH = PlayerPrefs.GetInt("fireH");
        fireW = PlayerPrefs.GetInt("fireW");
        jumpX = PlayerPrefs.GetInt("jumpX");
        jumpY = PlayerPrefs.GetInt("jumpY");
        jumpH = PlayerPrefs.GetInt("jumpH");
        jumpW = PlayerPrefs.GetInt("jumpW");
        padX = PlayerPrefs.GetInt("padX");
        padY = PlayerPrefs.GetInt("padY");
        padH = PlayerPrefs.GetInt("padH");
        padW = PlayerPrefs.GetInt("padW");
    }
    /// <summary>
    /// Writes all twelve values, including the sizes that the resize methods do not save.
    /// </summary>
    public virtual void saveControls()
    {
        PlayerPrefs.SetInt("fireX", fireX);
        PlayerPrefs.SetInt("fireY", fireY);
        PlayerPrefs.SetInt("fireH", fireH);
        PlayerPrefs.SetInt("fireW", fireW);
        PlayerPrefs.SetInt("jumpX", jumpX);
        PlayerPrefs.SetInt("jumpY", jumpY);
        PlayerPrefs.SetInt("jumpH", jumpH);
        PlayerPrefs.SetInt("jumpW", jumpW);
        PlayerPrefs.SetInt("padX", padX);
        PlayerPrefs.SetInt("padY", padY);
        PlayerPrefs.SetInt("padH", padH);
        PlayerPrefs.SetInt("padW", padW);
    }
    /// <summary>
    /// Moves padY, not padX, up by amount and saves it at once; fireXUp and jumpXUp follow the same
    /// pattern for their own Y values.
    /// </summary>
    public virtual void padXUp()
    {
        padY = padY + amount;
        PlayerPrefs.SetInt("padY", padY);
    }
    public virtual void padXDown()
    {
        padY = padY - amount;
        PlayerPrefs.SetInt("padY", padY);
    }
    public virtual void padLeft()
    {
        padX = padX - amount;
        PlayerPrefs.SetInt("padX", padX);
    }
    public virtual void padRight()
    {
        padX = padX + amount;
        PlayerPrefs.SetInt("padX", padX);
    }
    /// <summary>
    /// Height and width grow by the same step, so a 40 by 60 pad becomes 45 by 65.
    /// </summary>
    public virtual void padSizeUp()
    {
        padH = padH + amount;
        padW = padW + amount;
    }
    /// <summary>
    /// Shrinks both values by amount in memory only; nothing clamps them, so repeated calls can
    /// take them below zero.
    /// </summary>
    public virtual void padXSizeDown()
    {
        padH = padH - amount;
        padW = padW - amount;
    }
    public virtual void fireXUp()
    {
        fireY = fireY + amount;
        PlayerPrefs.SetInt("fireY", fireY);
    }
    public virtual void fireXDown()
    {
        fireY = fireY - amount;
        PlayerPrefs.SetInt("fireY", fireY);
    }
    /// <summary>
    /// Same pattern as the pad nudges: it shifts fireX and saves only that key.
    /// </summary>
    public virtual void fireLeft()
    {
        fireX = fireX - amount;
        PlayerPrefs.SetInt("fireX", fireX);
    }
    public virtual void fireRight()
    {
        fireX = fireX + amount;
        PlayerPrefs.SetInt("fireX", fireX);
    }
    public virtual void fireSizeUp()
    {
        fireH = fireH + amount;
        fireW = fireW + amount;
    }
    public virtual void fireXSizeDown()
    {
        fireH = fireH - amount;
        fireW = fireW - amount;
    }
    public virtual void jumpXUp()
    {
        jumpY = jumpY + amount;
        PlayerPrefs.SetInt("jumpY", jumpY);
    }
    public virtual void jumpXDown()
    {
        jumpY = jumpY - amount;
        PlayerPrefs.SetInt("jumpY", jumpY);
    }
    public virtual void jumpLeft()
    {
        jumpX = jumpX - amount;
        PlayerPrefs.SetInt("jumpX", jumpX);
    }
    public virtual void jumpRight()
    {
        jumpX = jumpX + amount;
        PlayerPrefs.SetInt("jumpX", jumpX);
    }
    /// <summary>
    /// Like the other size methods, this leaves PlayerPrefs untouched until saveControls runs.
    /// </summary>
    public virtual void jumpSizeUp()
    {
        jumpH = jumpH + amount;
        jumpW = jumpW + amount;
    }
    public virtual void jumpXSizeDown()
    {
        jumpH = jumpH - amount;
        jumpW = jumpW - amount;
    }
}
