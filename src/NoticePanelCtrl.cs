/*
 * Holds the notice panel's manager, which Init fetches from the same GameObject.
 */
using UnityEngine;


public class NoticePanelCtrl : MonoBehaviour
{


	public NoticePanelManager NoticePanelmanager;




	public void Init()
	{

		NoticePanelmanager = this.gameObject.GetComponent<NoticePanelManager>();

	}
}
