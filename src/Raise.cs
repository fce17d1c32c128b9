using UnityEngine;

/// <summary>
/// 牲畜: isGoods while it has something to give; Id names its kind (4441 a chicken, 4442 a
/// cow).
/// </summary>
public class Raise : MonoBehaviour
{
    public bool isGoods;
    public int Id;
}
