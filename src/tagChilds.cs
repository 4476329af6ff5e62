/*
 * Tags direct children, not deeper descendants, as breakBlock on start.
 */
using UnityEngine;

public class tagChilds : MonoBehaviour
{
	void Start()
		{
		//iterate through objects
		foreach (Transform child in gameObject.transform)
			{
				child.tag = "breakBlock";
			}
		}
}
