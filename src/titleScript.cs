/*
 * Puts movTexture on this object's material at start and plays it.
 */
using UnityEngine;
[System.Serializable]
public class titleScript : MonoBehaviour
{
    public MovieTexture movTexture;
    public virtual void Start()
    {
        renderer.material.mainTexture = movTexture;
        movTexture.Play();
    }
}
