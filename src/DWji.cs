using UnityEngine;

/// <summary>
/// 鸡: Zt 1 once it is ready to be tended.
/// </summary>
public class DWji : MonoBehaviour
{
    public int Zt;
}
