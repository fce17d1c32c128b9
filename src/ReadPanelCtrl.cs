using UnityEngine;

/// <summary>
/// 阅读: closing it leaves UiManager with no reading panel open.
/// </summary>
public class ReadPanelCtrl : MonoBehaviour
{
    public ReadPanelManager ReadPanelmanager;

    public void Init()
    {
        ReadPanelmanager = this.gameObject.GetComponent<ReadPanelManager>();
    }

    public void Back()
    {
        UiManager._Instance.ReadPanel = null;
        gameObject.SetActive(false);
    }
}
