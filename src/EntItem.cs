using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Item button passing Prop and PropN to the item panel's ConProp.
/// </summary>
public class EntItem : MonoBehaviour
{
    Button go;
    public int Prop;
    public int PropN;
    // Start is called before the first frame update
    void Start()
    {
        go = gameObject.GetComponent<Button>();
        go.onClick.AddListener(send);
    }

    private void send()
    {
        UiManager._Instance.EntPanelManager.EntPanelctrl.ConProp(Prop, PropN);
    }
}
