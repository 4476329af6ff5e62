/*
 * Declares a Unity component whose per-frame Update does nothing.
 */
using UnityEngine;

public class bossFireParent : MonoBehaviour {
	void Update () {

	}
}
