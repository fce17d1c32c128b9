/*
 * Gate and entry point for the server-choice panel: entry into the game is refused while the name
 * label still holds its initial text, and Select opens the server list.
 */
using UnityEngine;

public class SelectServerPanelCtrl : MonoBehaviour
{
	public void Init()
	{
		this.SelectServerPanelmanager = base.gameObject.GetComponent<SelectServerPanelManager>();
	}

	public void EnterInto()
	{
		// If no server has replaced the label's initial string, only a log message is written, and
		// the panel and scene stay as they are.
		if (this.SelectServerPanelmanager.SelectServerPanelview.NameText.text == "服务器名称")
		{
			Debug.Log("请选择服务器之后再进入游戏");
			return;
		}
		base.gameObject.SetActive(false);
		UiManager._Instance.Rebate = 1f;
		UiManager._Instance.InitLoadpanl("Main");
	}

	public void Select()
	{
		UiManager._Instance.InitSelectPanel();
	}

	public SelectServerPanelManager SelectServerPanelmanager;
}
