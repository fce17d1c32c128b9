using UnityEngine;

/// <summary>
/// NPC: its id and category (8 one to hire, 9 a familiar); a disabled one does not answer.
/// </summary>
public class NpcMoveAi : MonoBehaviour
{
    public int Category;
    public int Id;
}
