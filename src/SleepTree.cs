using UnityEngine;

public class SleepTree : MonoBehaviour
{

    public void Sleep(int type)
    {
    }
}
