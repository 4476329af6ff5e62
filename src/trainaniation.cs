/*
 * Makes the TrainBackground clip loop at the Speedage rate, which is applied only once, in Start.
 */
using UnityEngine;

[System.Serializable]
public class trainaniation : MonoBehaviour {
	public Animation trainAnim;
	public float Speedage = 1.0f;
	public virtual void Start () {
		trainAnim["TrainBackground"].wrapMode = WrapMode.Loop;
		trainAnim["TrainBackground"].speed = Speedage;
	}
}
