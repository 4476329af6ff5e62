/*
 * Makes the idle clips of both animations loop, then after four seconds blends in the mutoid's
 * attack on a layer above its idle.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class teaserAnmation : MonoBehaviour
{
    public Animation mutoidAnim;
    public Animation miniBossAnim;
    public virtual IEnumerator Start()
    {
        miniBossAnim["idle"].wrapMode = WrapMode.Loop;
        mutoidAnim["idle"].wrapMode = WrapMode.Loop;
        mutoidAnim["idle"].layer = 1;
        mutoidAnim["attack"].layer = 2;
        yield return new WaitForSeconds(4.0f);
        mutoidAnim.Blend("attack");
    }
}
