// Stand-in for PackedSprite, a sprite animation component: DoAnim switches its current animation.
using UnityEngine;

public class PackedSprite : MonoBehaviour
{
    public string currentAnimation = "";
    public void DoAnim(string name) => currentAnimation = name;
}
