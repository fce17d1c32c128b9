/*
 * Drives the panel for a request from the shop NPC held in the player's PlayerMoveAi.go.
 * Refresh(index) loads the requested innmenu row and lists substitute items from innsug as
 * InnMeItem children under Menu. ConProp marks one substitute as tentative (the T fields), and
 * SugMenu confirms it into the M fields for 2 power. Serving delivers the confirmed substitute, or
 * the original request when none is confirmed, then pays gold, grants experience, advances the
 * guide and sends the NPC off through Refuse. GoRefuse turns the NPC away at a cost of 1 Mw.
 */
using UnityEngine;
using UnityEngine.UI;

public class NpcRequirePanelCtrl : MonoBehaviour
{

	public NpcRequirePanelManager NpcRequirePanelmanager;

	/// <summary>
	/// Id of the innmenu row set by Refresh; Serving looks the request up by it.
	/// </summary>
	int index;
	/// <summary>
	/// Time handed to the NPC by Refuse. It is the menu row's Time for the original request and 20
	/// for a substitute.
	/// </summary>
	int DineTime;

	/// <summary>
	/// Substitute picked in the list by ConProp but not yet confirmed: prop id, count and gold.
	/// </summary>
	int TProp;
	int TPropN;
	int TGold;


	/// <summary>
	/// Substitute confirmed by SugMenu. MProp 0 means Serving delivers the original innmenu
	/// request.
	/// </summary>
	int MProp;
	int MPropN;
	int MGold;


	public void Init()
	{

		NpcRequirePanelmanager = this.gameObject.GetComponent<NpcRequirePanelManager>();

	}
	/// <summary>
	/// 返回
	/// </summary>
	public void Back()
	{

		// Clears both the tentative and the confirmed substitute, so the next request starts from
		// the original. index and DineTime are kept, and the list items stay until the next
		// Refresh.
		TProp = 0;
		TGold = 0;
		TPropN = 0;

		MProp = 0;
		MGold = 0;
		MPropN = 0;
		this.gameObject.SetActive(false);



	}

	public void GoRefuse()
	{
        // Mw never drops below 0, because it is reduced only when it is at least 1.
        if (UiManager._Instance.playerdata.AcctonArchive[0].Mw >= 1)
        {
            UiManager._Instance.playerdata.AcctonArchive[0].Mw -= 1;
        }

        // Without a target NPC the panel just closes; otherwise the NPC gets DoThing(0, 0).
        if (UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go == null)
		{
			Back();
			return;
		}
		UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go.GetComponent<ShopNpcMove>().DoThing(0, 0);
		Back();
	}

	public void Refuse()
	{
		// Sends the NPC off with the current DineTime and mode 1. Serving calls this after a
		// successful delivery, and it expects PlayerMoveAi.go to be set.
		UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go.GetComponent<ShopNpcMove>().DoThing(DineTime, 1);
		Back();
	}

	public void Serving()
	{


		// No confirmed substitute, so the requested innmenu row is served. If the row is missing,
		// nothing happens; if the player lacks the props, message 511 is shown.
		if (MProp == 0)
		{
			for (int i = 0; i < DataManager._Instance.innmenu.Count; i++)
			{
				if (DataManager._Instance.innmenu[i].Id == index)
				{
					if (Tools.PlayerPackMackNumber(DataManager._Instance.innmenu[i].PropId, DataManager._Instance.innmenu[i].PropNum))
					{
						// Power is checked before any change, so failing here leaves props and
						// gold untouched. The original costs 1 power here, while a substitute's
						// cost was already paid in SugMenu.
						if (UiManager._Instance.playerdata.AcctonArchive[0].PlayerPower < 1)
						{
							Tools.HinPanel(Tools.StrHin(513));
							return;
						}

						UiManager._Instance.playerdata.AcctonArchive[0].PlayerPower -= 1;
						// Experience is granted only below MaxLV.
						if (UiManager._Instance.playerdata.AcctonArchive[0].LV < UiManager._Instance.playerdata.AcctonArchive[0].MaxLV)
						{
							UiManager._Instance.playerdata.AcctonArchive[0].Exp += 2;
							Tools.HinExpPanel(Tools.StrHin(107) + "+" + 2);
							Tools.PlayerIncreaseExp();
						}

						UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go.GetComponent<ShopNpcMove>().isGoods = false;


						Tools.PlayerCosProp(DataManager._Instance.innmenu[i].PropId, DataManager._Instance.innmenu[i].PropNum);
						UiManager._Instance.playerdata.AcctonArchive[0].Gold += DataManager._Instance.innmenu[i].Gold;

						// Guide progress counts only for the entry matching the current GuideId.
						// Type 11 counts deliveries and type 12 adds the gold earned. ObjId 0
						// accepts any row, -1 accepts none, and any other value must equal this
						// row's Id. Example: a type 12 step with Par 100 and a 40-gold row
						// completes on the third delivery (40, 80, 120).
						for (int j = 0; j < DataManager._Instance.guide.Count; j++)
						{
							if (DataManager._Instance.guide[j].Id == UiManager._Instance.playerdata.AcctonArchive[0].GuideId)
							{

								if (DataManager._Instance.guide[j].Type == 11)
								{
									if (DataManager._Instance.guide[j].ObjId == 0)
									{
										UiManager._Instance.playerdata.AcctonArchive[0].GuidePar++;
										if (UiManager._Instance.playerdata.AcctonArchive[0].GuidePar >= DataManager._Instance.guide[j].Par)
										{
											Tools.HinPanel(Tools.StrHin(619));
											UiManager._Instance.playerdata.AcctonArchive[0].GuidePar = 0;
											TDGAMission.OnCompleted(UiManager._Instance.playerdata.AcctonArchive[0].GuideId + "");
											UiManager._Instance.playerdata.AcctonArchive[0].GuideId++;

											TDGAMission.OnBegin(UiManager._Instance.playerdata.AcctonArchive[0].GuideId + "");
											Invoke("GuideR", 0.5f);
											Debug.Log("k");
										}
									}


									else
									{
										if (DataManager._Instance.guide[j].ObjId == -1)
										{
											break;
										}

										if (DataManager._Instance.guide[j].ObjId == DataManager._Instance.innmenu[i].Id)
										{
											UiManager._Instance.playerdata.AcctonArchive[0].GuidePar++;
											if (UiManager._Instance.playerdata.AcctonArchive[0].GuidePar >= DataManager._Instance.guide[j].Par)
											{
												Tools.HinPanel(Tools.StrHin(619));
												UiManager._Instance.playerdata.AcctonArchive[0].GuidePar = 0;
												TDGAMission.OnCompleted(UiManager._Instance.playerdata.AcctonArchive[0].GuideId + "");
												UiManager._Instance.playerdata.AcctonArchive[0].GuideId++;

												TDGAMission.OnBegin(UiManager._Instance.playerdata.AcctonArchive[0].GuideId + "");
												Invoke("GuideR", 0.5f);
											}
										}
									}

								}







								if (DataManager._Instance.guide[j].Type == 12)
								{


									if (DataManager._Instance.guide[j].ObjId == 0)
									{
										UiManager._Instance.playerdata.AcctonArchive[0].GuidePar += DataManager._Instance.innmenu[i].Gold;

										// Shows progress in the main panel as the step text
										// followed by [GuidePar/Par].
										UiManager._Instance.MainPanelManager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX) + "[" + UiManager._Instance.playerdata.AcctonArchive[0].GuidePar + "/" + DataManager._Instance.guide[j].Par + "]";
										if (UiManager._Instance.playerdata.AcctonArchive[0].GuidePar >= DataManager._Instance.guide[j].Par)
										{
											Tools.HinPanel(Tools.StrHin(619));
											UiManager._Instance.playerdata.AcctonArchive[0].GuidePar = 0;
											TDGAMission.OnCompleted(UiManager._Instance.playerdata.AcctonArchive[0].GuideId + "");
											UiManager._Instance.playerdata.AcctonArchive[0].GuideId++;

											TDGAMission.OnBegin(UiManager._Instance.playerdata.AcctonArchive[0].GuideId + "");
											Invoke("GuideR", 0.5f);
										}


									}
									else
									{
										if (DataManager._Instance.guide[j].ObjId == -1)
										{
											break;
										}
										if (DataManager._Instance.guide[j].ObjId == DataManager._Instance.innmenu[i].Id)
										{
											UiManager._Instance.playerdata.AcctonArchive[0].GuidePar += DataManager._Instance.innmenu[i].Gold;

											UiManager._Instance.MainPanelManager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[j].TaTX) + "[" + UiManager._Instance.playerdata.AcctonArchive[0].GuidePar + "/" + DataManager._Instance.guide[j].Par + "]";
											if (UiManager._Instance.playerdata.AcctonArchive[0].GuidePar >= DataManager._Instance.guide[j].Par)
											{
												Tools.HinPanel(Tools.StrHin(619));
												UiManager._Instance.playerdata.AcctonArchive[0].GuidePar = 0;
												TDGAMission.OnCompleted(UiManager._Instance.playerdata.AcctonArchive[0].GuideId + "");
												UiManager._Instance.playerdata.AcctonArchive[0].GuideId++;

												TDGAMission.OnBegin(UiManager._Instance.playerdata.AcctonArchive[0].GuideId + "");
												Invoke("GuideR", 0.5f);
											}
										}
									}



								}



								break;
							}
						}




						UiManager._Instance.MainPanelManager.MainPanelctrl.Refresh();
						// The row's Time becomes the NPC's dining time and must be set before
						// Refuse passes it on.
						DineTime = DataManager._Instance.innmenu[i].Time;
						UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go.GetComponent<Animator>().SetBool("Repast", true);
						Debug.Log(DineTime);
						// Refuse also closes the panel through Back, and the return keeps the
						// substitute path below from running.
						Refuse();
						return;
					}
					else
					{
						Tools.HinPanel(Tools.StrHin(511));
						break;
					}
				}
			}
			// Reached when the row is missing or props are short, so the substitute path must not
			// run.
			return;
		}

		// Substitute path: same rewards as the original but without a power cost. Guide steps
		// count it only when their ObjId is 0.
		if (Tools.PlayerPackMackNumber(MProp, MPropN))
		{
			if (UiManager._Instance.playerdata.AcctonArchive[0].LV < UiManager._Instance.playerdata.AcctonArchive[0].MaxLV)
			{
				UiManager._Instance.playerdata.AcctonArchive[0].Exp += 2;
				Tools.HinExpPanel(Tools.StrHin(107) + "+" + 2);
				Tools.PlayerIncreaseExp();
			}

			UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go.GetComponent<ShopNpcMove>().isGoods = false;
			Tools.PlayerCosProp(MProp, MPropN);
			UiManager._Instance.playerdata.AcctonArchive[0].Gold += MGold;

			for (int i = 0; i < DataManager._Instance.guide.Count; i++)
			{
				if (DataManager._Instance.guide[i].Id == UiManager._Instance.playerdata.AcctonArchive[0].GuideId)
				{


					if (DataManager._Instance.guide[i].Type == 11)
					{

						if (DataManager._Instance.guide[i].ObjId == 0)
						{
							UiManager._Instance.playerdata.AcctonArchive[0].GuidePar++;
							if (UiManager._Instance.playerdata.AcctonArchive[0].GuidePar >= DataManager._Instance.guide[i].Par)
							{
								Tools.HinPanel(Tools.StrHin(619));
								UiManager._Instance.playerdata.AcctonArchive[0].GuidePar = 0;
								TDGAMission.OnCompleted(UiManager._Instance.playerdata.AcctonArchive[0].GuideId + "");
								UiManager._Instance.playerdata.AcctonArchive[0].GuideId++;

								TDGAMission.OnBegin(UiManager._Instance.playerdata.AcctonArchive[0].GuideId + "");
								Invoke("GuideR", 0.5f);
							}
						}
					}


					if (DataManager._Instance.guide[i].Type == 12)
					{


						if (DataManager._Instance.guide[i].ObjId == 0)
						{
							UiManager._Instance.playerdata.AcctonArchive[0].GuidePar += MGold;

							UiManager._Instance.MainPanelManager.MainPanelview.DiaTp.text = Tools.StrHin(DataManager._Instance.guide[i].TaTX) + "[" + UiManager._Instance.playerdata.AcctonArchive[0].GuidePar + "/" + DataManager._Instance.guide[i].Par + "]";
							if (UiManager._Instance.playerdata.AcctonArchive[0].GuidePar >= DataManager._Instance.guide[i].Par)
							{
								Tools.HinPanel(Tools.StrHin(619));
								UiManager._Instance.playerdata.AcctonArchive[0].GuidePar = 0;
								TDGAMission.OnCompleted(UiManager._Instance.playerdata.AcctonArchive[0].GuideId + "");
								UiManager._Instance.playerdata.AcctonArchive[0].GuideId++;

								TDGAMission.OnBegin(UiManager._Instance.playerdata.AcctonArchive[0].GuideId + "");
								Invoke("GuideR", 0.5f);
							}


						}

					}



					break;
				}
			}



			UiManager._Instance.MainPanelManager.MainPanelctrl.Refresh();
			// Substitutes always use a fixed dining time of 20.
			DineTime = 20;
			UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go.GetComponent<Animator>().SetBool("Repast", true);
			Debug.Log(DineTime);
			Refuse();
		}
		else
		{
			Tools.HinPanel(Tools.StrHin(511));
		}
	}

	public void GuideR()
	{
		// Called by the delayed Invoke after a guide step completes. It refreshes the diary, saves
		// the account and cancels any other pending GuideR calls.
		UiManager._Instance.MainPanelManager.MainPanelctrl.DiaryR();
		Tools.UpdateAccount(DataManager._Instance.Curret);
		CancelInvoke("GuideR");
	}

	
	public void Refresh(int index)
	{
		// Eliminate runs first so the previous request's text, selections and list items are
		// cleared. For the matching innmenu row, one MItem is instantiated under Menu per innsug
		// row whose Id equals the row's Menu. Each item carries its prop, count and gold in an
		// InnMeItem for ConProp to read.
		this.index = index;
		Eliminate();
		for (int i = 0; i < DataManager._Instance.innmenu.Count; i++)
		{
			if (DataManager._Instance.innmenu[i].Id == index)
			{


				NpcRequirePanelmanager.NpcRequirePanelview.Number.text = Tools.StrHin(Tools.PropName(DataManager._Instance.innmenu[i].PropId)) + " × " + DataManager._Instance.innmenu[i].PropNum;
				NpcRequirePanelmanager.NpcRequirePanelview.PriceText.text = DataManager._Instance.innmenu[i].Gold + " " + Tools.StrHin(106);
				NpcRequirePanelmanager.NpcRequirePanelview.Icon.sprite = Tools.PlayerAccoutIcon(Tools.PropIcon(DataManager._Instance.innmenu[i].PropId));

				for (int j = 0; j < DataManager._Instance.innsug.Count; j++)
				{
					if (DataManager._Instance.innsug[j].Id == DataManager._Instance.innmenu[i].Menu)
					{
						GameObject M = Instantiate(NpcRequirePanelmanager.NpcRequirePanelview.MItem, NpcRequirePanelmanager.NpcRequirePanelview.Menu.transform);
						M.transform.Find("icon").GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(Tools.PropIcon(DataManager._Instance.innsug[j].PropId));
						M.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(Tools.PropName(DataManager._Instance.innsug[j].PropId));
						// The mc child marks the selected item and starts hidden.
						M.transform.Find("mc").gameObject.SetActive(false);
						M.AddComponent<InnMeItem>();
						M.GetComponent<InnMeItem>().Prop = DataManager._Instance.innsug[j].PropId;
						M.GetComponent<InnMeItem>().PropN = DataManager._Instance.innsug[j].PropNum;
						M.GetComponent<InnMeItem>().Gold = DataManager._Instance.innsug[j].Gold;

					}
				}
				break;
			}
		}

	}





	/// <summary>
	/// 消除
	/// </summary>
	public void Eliminate()
	{
		NpcRequirePanelmanager.NpcRequirePanelview.Number.text = "";
		NpcRequirePanelmanager.NpcRequirePanelview.PriceText.text = "";

		TProp = 0;
		TGold = 0;
		TPropN = 0;

		MProp = 0;
		MGold = 0;
		MPropN = 0;
		// Destroy is deferred until the end of the frame, so childCount stays fixed during the
		// loop and indexing by i reaches every child.
		for (int i = 0; i < NpcRequirePanelmanager.NpcRequirePanelview.Menu.transform.childCount; i++)
		{
			Destroy(NpcRequirePanelmanager.NpcRequirePanelview.Menu.transform.GetChild(i).gameObject);
		}
	}




	public void ConProp(int Prop, int PropN, int GoldN)
	{
		// Stores the tapped item as the tentative choice. Every child of Menu must carry an
		// InnMeItem and an mc child, as Refresh builds them, and only children whose prop matches
		// show the marker.
		TProp = Prop;
		TPropN = PropN;
		TGold = GoldN;

		for (int i = 0; i < NpcRequirePanelmanager.NpcRequirePanelview.Menu.transform.childCount; i++)
		{


			if (NpcRequirePanelmanager.NpcRequirePanelview.Menu.transform.GetChild(i).GetComponent<InnMeItem>().Prop == TProp)
			{
				NpcRequirePanelmanager.NpcRequirePanelview.Menu.transform.GetChild(i).transform.Find("mc").gameObject.SetActive(true);
			}
			else
			{
				NpcRequirePanelmanager.NpcRequirePanelview.Menu.transform.GetChild(i).transform.Find("mc").gameObject.SetActive(false);
			}

		}




	}

	public void SugMenu()
	{


		// Confirms the tentative choice for 2 power and shows it in the request labels, after
		// which Serving delivers it instead of the original. Without a choice, message 765 is
		// shown and nothing is spent.
		if (TProp > 0)
		{
			if (UiManager._Instance.playerdata.AcctonArchive[0].PlayerPower < 2)
			{
				Tools.HinPanel(Tools.StrHin(513));
				return;
			}

			UiManager._Instance.playerdata.AcctonArchive[0].PlayerPower -= 2;
			UiManager._Instance.MainPanelManager.MainPanelctrl.NumRefresh();
			NpcRequirePanelmanager.NpcRequirePanelview.Number.text = Tools.StrHin(Tools.PropName(TProp)) + " × " + TPropN;
			NpcRequirePanelmanager.NpcRequirePanelview.PriceText.text = TGold + " " + Tools.StrHin(106);
			NpcRequirePanelmanager.NpcRequirePanelview.Icon.sprite = Tools.PlayerAccoutIcon(Tools.PropIcon(TProp));
			MProp = TProp;
			MPropN = TPropN;
			MGold = TGold;
		}
		else
		{
			Tools.HinPanel(Tools.StrHin(765));
		}
	}

}
