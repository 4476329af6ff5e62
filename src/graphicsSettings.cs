/*
 * Switches the global quality level to Fastest or Good; the setting applies to the whole
 * application.
 */
using System;
using UnityEngine;

[Serializable]
public class graphicsSettings : MonoBehaviour
{
	public virtual void bestPerformance()
	{
		QualitySettings.currentLevel = QualityLevel.Fastest;
	}
	
	public virtual void bestQuality()
	{
		QualitySettings.currentLevel = QualityLevel.Good;
	}
}
