using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A dish suggested to the inn guest; a tap picks it.
/// </summary>
public class InnMeItem : MonoBehaviour
{
    public int Prop;
    public int PropN;
    public int Gold;

    void Start()
    {
        GetComponent<Button>().onClick.AddListener(() => UiManager._Instance.NpcRequirePanelManager.NpcRequirePanelctrl.ConProp(Prop, PropN, Gold));
    }
}
