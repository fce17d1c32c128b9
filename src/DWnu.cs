using UnityEngine;

/// <summary>
/// 牛: Zt 1 once it is ready to be tended.
/// </summary>
public class DWnu : MonoBehaviour
{
    public int Zt;
}
