/*
 * Server-list button: on click it finds each server entry whose ServerId equals str, writes that
 * entry's name into the server panel's name text, and calls Back on the select panel controller.
 */
using UnityEngine;
using UnityEngine.UI;
using Newtonsoft.Json;

public class ResgisterItem : MonoBehaviour
{
    public Button btn;
    public int str;

    void Start()
    {
        btn = this.gameObject.GetComponent<Button>();
        btn.onClick.AddListener(Send);
    }

    private void Send()
    {
        for (int i = 0; i < DataManager._Instance.server.Count; i++)
        {
            // There is no break, so with duplicate ids the last match's name stays shown and Back
            // runs once per match; with no match nothing happens.
            if (DataManager._Instance.server[i].ServerId == str)
            {
                UiManager._Instance.SelectServerPanelManager.SelectServerPanelview.NameText.text = DataManager._Instance.server[i].ServerName;
                UiManager._Instance.SelectPanelManager.SelectPanelctrl.Back();
            }
        }
    }
}
