using UnityEngine;

public class NpcMoveAi : MonoBehaviour
{
    public int Category;
    public int Id;
}
