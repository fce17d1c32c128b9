using UnityEngine;

/// <summary>
/// 码头: the player sets sail from here.
/// </summary>
public class SailAi : MonoBehaviour
{
    public void GoSail()
    {
        Tools.MaSail();
    }
}
