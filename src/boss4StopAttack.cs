/// <summary>
/// Any collider entering this object's trigger calls cancel on the assigned boss.
/// </summary>
[System.Serializable]
public class boss4StopAttack : UnityEngine.MonoBehaviour
{
    public boss4 boss;

    public void OnTriggerEnter(UnityEngine.Collider other) => boss.cancel();
}
