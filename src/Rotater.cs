/*
 * Spins its object about its local z axis by rotateSpeed degrees per second.
 */
using System;
using UnityEngine;

[Serializable]
public class Rotater : MonoBehaviour
{
    public int rotateSpeed = 1;
    public bool shot;

    public virtual void Update()
    {
        transform.Rotate(0f, 0f, rotateSpeed * Time.deltaTime);
    }

    public virtual void Main()
    {
    }
}
