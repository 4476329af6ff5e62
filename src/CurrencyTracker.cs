/*
 * Keeps a currency count stored under the "currency" key of P31Prefs and shows it as text in a
 * TextMesh. Each add and spend method first rereads the stored count, changes it, updates the text
 * and then writes it back, so the field only mirrors the stored value. Start subscribes to the
 * iCloudManager change event and, after a four-second wait, loads and shows the count; the change
 * handler reloads it without saving, and OnDestroy unsubscribes.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class CurrencyTracker : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Cached copy of the stored count, overwritten from P31Prefs at the start of every method that
    /// reads or changes it.
    /// </summary>
    public int currency;

    public UnityEngine.TextMesh currencyGUI;

    public int currLocal;

    public int currCloud;

    public CurrencyTracker()
    {
    }

    public virtual System.Collections.IEnumerator Start()
    {
        iCloudManager.keyValueStoreDidChangeEvent += oniCloudChange;
        // Until this wait ends, the text keeps whatever value it had before, even though the
        // change handler is already subscribed.
        yield return new UnityEngine.WaitForSeconds(4f);
        currency = P31Prefs.getInt("currency");
        // Concatenating with an empty string turns the integer into its decimal text, so 42
        // becomes "42".
        currencyGUI.text = RuntimeServices.op_Addition(string.Empty, currency);
    }

    public virtual void OnDestroy()
    {
        // Removes the handler added in Start, so the event stops calling into this component once
        // it is destroyed.
        iCloudManager.keyValueStoreDidChangeEvent -= oniCloudChange;
    }

    public virtual void oniCloudChange()
    {
        currency = P31Prefs.getInt("currency");
        currencyGUI.text = RuntimeServices.op_Addition(string.Empty, currency);
    }

    public virtual void add1()
    {
        // Rereading before adding applies the step to the stored count, not a stale field: with 7
        // stored and 3 cached, the result is 8.
        currency = P31Prefs.getInt("currency");
        // At int.MaxValue the checked addition throws OverflowException, so neither the text nor
        // the stored value changes.
        currency = checked(currency + 1);
        currencyGUI.text = RuntimeServices.op_Addition(string.Empty, currency);
        P31Prefs.setInt("currency", currency);
    }

    public virtual void add2()
    {
        currency = P31Prefs.getInt("currency");
        currency = checked(currency + 2);
        currencyGUI.text = RuntimeServices.op_Addition(string.Empty, currency);
        P31Prefs.setInt("currency", currency);
    }

    public virtual void add5()
    {
        currency = P31Prefs.getInt("currency");
        currency = checked(currency + 5);
        currencyGUI.text = RuntimeServices.op_Addition(string.Empty, currency);
        P31Prefs.setInt("currency", currency);
    }

    public virtual void add10()
    {
        currency = P31Prefs.getInt("currency");
        currency = checked(currency + 10);
        currencyGUI.text = RuntimeServices.op_Addition(string.Empty, currency);
        P31Prefs.setInt("currency", currency);
    }

    public virtual void add20()
    {
        currency = P31Prefs.getInt("currency");
        currency = checked(currency + 20);
        currencyGUI.text = RuntimeServices.op_Addition(string.Empty, currency);
        P31Prefs.setInt("currency", currency);
    }

    public virtual void add100()
    {
        currency = P31Prefs.getInt("currency");
        currency = checked(currency + 100);
        currencyGUI.text = RuntimeServices.op_Addition(string.Empty, currency);
        P31Prefs.setInt("currency", currency);
    }

    public virtual void spend1()
    {
        currency = P31Prefs.getInt("currency");
        // With too little stored, such as 0 here, the method changes nothing, leaving both the
        // text and storage as they were.
        if (currency >= 1)
        {
            currency = checked(currency - 1);
            currencyGUI.text = RuntimeServices.op_Addition(string.Empty, currency);
            P31Prefs.setInt("currency", currency);
        }
    }

    public virtual void spend3()
    {
        currency = P31Prefs.getInt("currency");
        if (currency >= 3)
        {
            currency = checked(currency - 3);
            currencyGUI.text = RuntimeServices.op_Addition(string.Empty, currency);
            P31Prefs.setInt("currency", currency);
        }
    }

    public virtual void spend5()
    {
        currency = P31Prefs.getInt("currency");
        if (currency >= 5)
        {
            currency = checked(currency - 5);
            currencyGUI.text = RuntimeServices.op_Addition(string.Empty, currency);
            P31Prefs.setInt("currency", currency);
        }
    }

    public virtual void spend10()
    {
        currency = P31Prefs.getInt("currency");
        if (currency >= 10)
        {
            currency = checked(currency - 10);
            currencyGUI.text = RuntimeServices.op_Addition(string.Empty, currency);
            P31Prefs.setInt("currency", currency);
        }
    }

    public virtual void spend20()
    {
        currency = P31Prefs.getInt("currency");
        if (currency >= 20)
        {
            // With 25 stored this gives 5; with 19 stored the guard above skips the subtraction.
            currency = checked(currency - 20);
            currencyGUI.text = RuntimeServices.op_Addition(string.Empty, currency);
            P31Prefs.setInt("currency", currency);
        }
    }

    public virtual void Main()
    {
    }
}
