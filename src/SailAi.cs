using UnityEngine;

public class SailAi : MonoBehaviour
{

    public void GoSail()
    {
    }
}
