using UnityEngine;

/// <summary>
/// 归还资源: gives the player back ResNum of the prop that gathering the object consumed.
/// </summary>
public class MapResN : MonoBehaviour
{
    public void ResN()
    {
        BotanyInteraction botany = GetComponent<BotanyInteraction>();
        Tools.PlayerGatherTWO(botany.PropId, botany.ResNum);
    }
}
