/*
 * Builds the list of selectable servers inside the panel's Content container. Refresh clears any
 * earlier items, then makes one item per server in DataManager._Instance.server and shows its
 * name. Each item's ResgisterItem keeps that server's ServerId. Init must run first, because both
 * list methods read the SelectPanelmanager reference that it fetches.
 */
using System;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SelectPanelCtrl : MonoBehaviour
{
	public void Init()
	{
		this.SelectPanelmanager = base.gameObject.GetComponent<SelectPanelManager>();
	}

	public void Refresh()
	{
		this.Eliminate();
		// Items are made in the same order as DataManager._Instance.server, so the list order on
		// screen matches the data order.
		for (int i = 0; i < DataManager._Instance.server.Count; i++)
		{
			GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.SelectPanelmanager.SelectPanelview.RegisterItem, this.SelectPanelmanager.SelectPanelview.Content.transform);
			gameObject.transform.Find("Text").GetComponent<Text>().text = DataManager._Instance.server[i].ServerName;
			gameObject.GetComponent<ResgisterItem>().str = DataManager._Instance.server[i].ServerId;
		}
	}

	public void Eliminate()
	{
		// Unity's Destroy waits until the end of the frame, so childCount stays the same during
		// this loop and every child is visited. The old items are still present, next to the new
		// ones, until that frame ends.
		for (int i = 0; i < this.SelectPanelmanager.SelectPanelview.Content.transform.childCount; i++)
		{
			UnityEngine.Object.Destroy(this.SelectPanelmanager.SelectPanelview.Content.transform.GetChild(i).gameObject);
		}
	}

	public void Back()
	{
		base.gameObject.SetActive(false);
	}

	public SelectPanelManager SelectPanelmanager;
}
