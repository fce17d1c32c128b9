using UnityEngine;

/// <summary>
/// 格子: a slot of the bag (Type 1) or of a storage box (Type 2).
/// </summary>
public class GridItem : MonoBehaviour
{
    public int Id;//格子, 从0起
    public int Type;
}
