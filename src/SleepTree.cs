using UnityEngine;

/// <summary>
/// 床: taken (1) while the player sleeps in it, free (0) again on waking.
/// </summary>
public class SleepTree : MonoBehaviour
{
    public bool isSleep;

    public void Sleep(int type)
    {
        isSleep = type == 1;
    }
}
