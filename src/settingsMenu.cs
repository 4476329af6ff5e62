/*
 * Declares a settingsMenu component with no fields or behaviour of its own.
 */
using UnityEngine;
[System.Serializable]
public class settingsMenu : MonoBehaviour
{
}
