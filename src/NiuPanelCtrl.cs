/*
 * Runs a random draw panel with four reward slots, A to D. Each slot holds a prop id taken from a
 * random row of the niudan table, and a draw spends 3 crystals to award either a grand prize or
 * one slot's prop. Refresh must run after Init and before drawing, because it fills DaJi through
 * LuckProp and propa to propd through GaiA to GaiD, and NiuD reads all of these. GaA to GaD let
 * the player reroll a single slot for 1 to 4 gold. DjMaxNum counts draws: it blocks the grand
 * prize below 100, forces it above 300, and resets when the grand prize is won.
 */
using UnityEngine;


public class NiuPanelCtrl : MonoBehaviour
{
	/// <summary>
	/// Set by Init from the same GameObject. Every method that updates the view goes through it, so
	/// Init must run first.
	/// </summary>
	public NiuPanelManager NiuPanelmanager;

	/// <summary>
	/// Row ids last picked for slots A to D, each in 1..50. Each reroll makes the new id differ
	/// from the previous one, and Back resets them to 0.
	/// </summary>
	public int GpA;
	public int GpB;
	public int GpC;
	public int GpD;

	/// <summary>
	/// Prop ids shown in slots A to D, taken from the AId, BId, CId or DId column of the matching
	/// niudan row. NiuD awards one of these, so each stays 0 until its slot has been filled.
	/// </summary>
	int propa;
	int propb;
	int propc;
	int propd;
	/// <summary>
	/// Grand prize kind chosen by LuckProp: 1 to 4 for the first reward entry still available, or 0
	/// for the 888 gold fallback.
	/// </summary>
	int DaJi;


	/// <summary>
	/// Must be called before Refresh and the draw and reroll methods, since they reach the view
	/// through NiuPanelmanager.
	/// </summary>
	public void Init()
	{

		NiuPanelmanager = this.gameObject.GetComponent<NiuPanelManager>();

	}
	/// <summary>
	/// 返回
	/// </summary>
	public void Back()
	{

		GpA = 0;
		GpB = 0;
		GpC = 0;
		GpD = 0;
		propa = 0;
		propb = 0;
		propc = 0;
		propd = 0;
		DaJi = 0;
		Tools.UpdateAccount(DataManager._Instance.Curret);
		this.gameObject.SetActive(false);

	}

	/// <summary>
	/// 运气道具
	/// </summary>
	public void LuckProp()
	{
		// Checks four rewards in priority order: pet 1, car 3, pet 2, car 4. A reward counts only
		// if its entry exists and its State is not 2. A missing entry or State 2 leaves DaJi at 0
		// and moves on to the next check. Example: pet 1 has State 2 and car 3 has State 0, so
		// DaJi becomes 2.
		DaJi = 0;
		for (int i = 0; i < UiManager._Instance.playerdata.AcctonPet.Count; i++)
		{
			if (UiManager._Instance.playerdata.AcctonPet[i].Id == 1)
			{
				if (UiManager._Instance.playerdata.AcctonPet[i].State == 2)
				{
					break;
				}
				else
				{
					DaJi = 1;
					break;
				}
			}
		}

		if (DaJi == 0)
		{
			for (int i = 0; i < UiManager._Instance.playerdata.AcctonCar.Count; i++)
			{
				if (UiManager._Instance.playerdata.AcctonCar[i].Id == 3)
				{
					if (UiManager._Instance.playerdata.AcctonCar[i].State == 2)
					{
						break;
					}
					else
					{
						DaJi = 2;
						break;
					}
				}
			}
		}

		if (DaJi == 0)
		{
			for (int i = 0; i < UiManager._Instance.playerdata.AcctonPet.Count; i++)
			{
				if (UiManager._Instance.playerdata.AcctonPet[i].Id == 2)
				{
					if (UiManager._Instance.playerdata.AcctonPet[i].State == 2)
					{
						break;
					}
					else
					{
						DaJi = 3;
						break;
					}
				}
			}
		}

		if (DaJi == 0)
		{
			for (int i = 0; i < UiManager._Instance.playerdata.AcctonCar.Count; i++)
			{
				if (UiManager._Instance.playerdata.AcctonCar[i].Id == 4)
				{
					if (UiManager._Instance.playerdata.AcctonCar[i].State == 2)
					{
						break;
					}
					else
					{
						DaJi = 4;
						break;
					}
				}
			}
		}


		// Shows the chosen grand prize in the Prop slot. The final branch shows the 888 gold
		// fallback that NiuD pays when DaJi is 0.
		if (DaJi == 1)
		{
			NiuPanelmanager.NiuPanelview.Prop.sprite = Tools.PlayerAccoutIcon(93);
			NiuPanelmanager.NiuPanelview.PropN.text = Tools.StrHin(741);
		}
		else if (DaJi == 2)
		{
			NiuPanelmanager.NiuPanelview.Prop.sprite = Tools.PlayerAccoutIcon(91);
			NiuPanelmanager.NiuPanelview.PropN.text = Tools.StrHin(732);
		}
		else if (DaJi == 3)
		{
			NiuPanelmanager.NiuPanelview.Prop.sprite = Tools.PlayerAccoutIcon(94);
			NiuPanelmanager.NiuPanelview.PropN.text = Tools.StrHin(741);
		}
		else if (DaJi == 4)
		{
			NiuPanelmanager.NiuPanelview.Prop.sprite = Tools.PlayerAccoutIcon(92);
			NiuPanelmanager.NiuPanelview.PropN.text = Tools.StrHin(782);
		}
		else
		{
			NiuPanelmanager.NiuPanelview.Prop.sprite = Tools.PlayerAccoutIcon(2001);
			NiuPanelmanager.NiuPanelview.PropN.text = 888 + Tools.StrHin(106);
		}

	}


	/// <summary>
	/// 刷新
	/// </summary>
	public void Refresh()
	{

		// LuckProp comes first so DaJi is current. Each Gai call then rerolls one slot without
		// charging gold.
		LuckProp();
		GaiA();
		GaiB();
		GaiC();
		GaiD();

	}



	public void NiuD()
	{
		// Crystal is checked before anything is spent or counted, so a failed check changes
		// nothing.
		if (UiManager._Instance.playerdata.AcctonArchive[0].Crystal < 3)
		{
			Tools.HinPanel(Tools.StrHin(696));
			return;
		}
		UiManager._Instance.playerdata.AcctonArchive[0].Crystal -= 3;
		// DjMaxNum counts draws since the last grand prize and overrides the roll below.
		UiManager._Instance.playerdata.AcctonArchive[0].DjMaxNum += 1;

		int XL = Random.Range(1, 10001);

		// Above 300 the grand prize is forced (XL 1), and below 100 it is ruled out (XL 100).
		// Between these, it needs XL of 50 or less out of 1..10000, a 0.5% chance. Example:
		// counting from a reset, draws 1 to 99 never win and draw 301 always does.
		if (UiManager._Instance.playerdata.AcctonArchive[0].DjMaxNum > 300)
		{
			XL = 1;
		}
		else if (UiManager._Instance.playerdata.AcctonArchive[0].DjMaxNum < 100)
		{
			XL = 100;
		}


		if (XL < 51)
		{
			// Winning resets the counter. The prize follows the DaJi value left by the last
			// LuckProp call.
			UiManager._Instance.playerdata.AcctonArchive[0].DjMaxNum = 0;
			if (DaJi == 0)
			{
				UiManager._Instance.playerdata.AcctonArchive[0].Gold += 888;
				Tools.HinPanel(Tools.StrHin(733) + "888");
				Tools.UpdateAccount(DataManager._Instance.Curret);
			}
			else if (DaJi == 1)
			{
				// Finds the same entry that LuckProp found and sets its State to 2, which makes
				// later LuckProp calls skip it.
				for (int i = 0; i < UiManager._Instance.playerdata.AcctonPet.Count; i++)
				{
					if (UiManager._Instance.playerdata.AcctonPet[i].Id == 1)
					{
						if (UiManager._Instance.playerdata.AcctonPet[i].State == 2)
						{


						}
						else
						{
							UiManager._Instance.playerdata.AcctonPet[i].State = 2;
							Tools.HinPanel(Tools.StrHin(742));
							Tools.UpdateAccount(DataManager._Instance.Curret);
							break;
						}
					}
				}
			}
			else if (DaJi == 2)
			{
				for (int i = 0; i < UiManager._Instance.playerdata.AcctonCar.Count; i++)
				{
					if (UiManager._Instance.playerdata.AcctonCar[i].Id == 3)
					{
						if (UiManager._Instance.playerdata.AcctonCar[i].State == 2)
						{


						}
						else
						{
							UiManager._Instance.playerdata.AcctonCar[i].State = 2;
							Tools.HinPanel(Tools.StrHin(734));
							Tools.UpdateAccount(DataManager._Instance.Curret);
							break;
						}
					}
				}
			}
			else if (DaJi == 3)
			{
				for (int i = 0; i < UiManager._Instance.playerdata.AcctonPet.Count; i++)
				{
					if (UiManager._Instance.playerdata.AcctonPet[i].Id == 2)
					{
						if (UiManager._Instance.playerdata.AcctonPet[i].State == 2)
						{


						}
						else
						{
							UiManager._Instance.playerdata.AcctonPet[i].State = 2;
							Tools.HinPanel(Tools.StrHin(742));
							Tools.UpdateAccount(DataManager._Instance.Curret);
							break;
						}
					}
				}
			}
			else if (DaJi == 4)
			{
				for (int i = 0; i < UiManager._Instance.playerdata.AcctonCar.Count; i++)
				{
					if (UiManager._Instance.playerdata.AcctonCar[i].Id == 4)
					{
						if (UiManager._Instance.playerdata.AcctonCar[i].State == 2)
						{


						}
						else
						{
							UiManager._Instance.playerdata.AcctonCar[i].State = 2;
							Tools.HinPanel(Tools.StrHin(734));
							Tools.UpdateAccount(DataManager._Instance.Curret);
							break;
						}
					}
				}
			}

			// Recomputes DaJi so the Prop slot moves on to the next available prize.
			LuckProp();
		}
		else
		{
			// Ordinary prize split over 1..100: 1 to 10 gives slot A (10%), 11 to 30 slot B (20%),
			// 31 to 60 slot C (30%), and 61 to 100 slot D (40%). The chosen slot's prop is passed
			// to Tools.PlayerGatherTWO with count 1.
			int xl = Random.Range(1, 101);
			if (xl < 11)
			{
				Tools.PlayerGatherTWO(propa, 1);
			}
			else if (xl < 31)
			{
				Tools.PlayerGatherTWO(propb, 1);
			}
			else if (xl < 61)
			{
				Tools.PlayerGatherTWO(propc, 1);
			}
			else
			{
				Tools.PlayerGatherTWO(propd, 1);
			}
		}

		UiManager._Instance.MainPanelManager.MainPanelctrl.NumRefresh();




		// Advances the guide only when the entry for the current GuideId has type 22. Each draw
		// adds 1 to GuidePar, and reaching Par resets it, reports completion, moves to the next
		// GuideId and schedules GuideR after 0.5 s. The loop stops at the first entry whose Id
		// matches.
		for (int i = 0; i < DataManager._Instance.guide.Count; i++)
		{
			if (DataManager._Instance.guide[i].Id == UiManager._Instance.playerdata.AcctonArchive[0].GuideId)
			{
				if (DataManager._Instance.guide[i].Type == 22)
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

				break;
			}

		}
	}

	/// <summary>
	/// Called by the delayed Invoke after a guide step completes. It refreshes the diary, saves the
	/// account, then cancels any other pending GuideR calls on this component.
	/// </summary>
	public void GuideR()
	{
		UiManager._Instance.MainPanelManager.MainPanelctrl.DiaryR();
		Tools.UpdateAccount(DataManager._Instance.Curret);
		CancelInvoke("GuideR");
	}




	/// <summary>
	/// Rerolls slot A for 1 gold; GaB, GaC and GaD do the same for slots B to D at 2, 3 and 4 gold.
	/// Gold is checked before it is spent, so a failed check leaves everything unchanged.
	/// </summary>
	public void GaA()
	{
		if (UiManager._Instance.playerdata.AcctonArchive[0].Gold < 1)
		{
			Tools.HinPanel(Tools.StrHin(536));
			return;
		}
		UiManager._Instance.playerdata.AcctonArchive[0].Gold -= 1;

		GaiA();
		UiManager._Instance.MainPanelManager.MainPanelctrl.NumRefresh();

	}



	public void GaB()
	{
		if (UiManager._Instance.playerdata.AcctonArchive[0].Gold < 2)
		{
			Tools.HinPanel(Tools.StrHin(536));
			return;
		}
		UiManager._Instance.playerdata.AcctonArchive[0].Gold -= 2;
		GaiB();
		UiManager._Instance.MainPanelManager.MainPanelctrl.NumRefresh();

	}







	public void GaC()
	{
		if (UiManager._Instance.playerdata.AcctonArchive[0].Gold < 3)
		{
			Tools.HinPanel(Tools.StrHin(536));
			return;
		}
		UiManager._Instance.playerdata.AcctonArchive[0].Gold -= 3;

		GaiC();
		UiManager._Instance.MainPanelManager.MainPanelctrl.NumRefresh();

	}





	public void GaD()
	{
		if (UiManager._Instance.playerdata.AcctonArchive[0].Gold < 4)
		{
			Tools.HinPanel(Tools.StrHin(536));
			return;
		}
		UiManager._Instance.playerdata.AcctonArchive[0].Gold -= 4;

		GaiD();
		UiManager._Instance.MainPanelManager.MainPanelctrl.NumRefresh();

	}




	/// <summary>
	/// Random.Range with ints excludes its upper bound, so the roll is 1..49. If the roll equals
	/// the current GpA, it is bumped by 1, so the id always changes and can reach 50. Example: GpA
	/// 49 with a roll of 49 gives 50.
	/// </summary>
	private void GaiA()
	{
		int gpa = Random.Range(1, 50);
		if (GpA == gpa)
		{
			if (GpA == 1)
			{
				GpA = gpa + 1;
			}
			else if (GpA == 50)
			{
				GpA = gpa - 1;
			}
			else
			{
				GpA = gpa + 1;
			}
		}
		else
		{
			GpA = gpa;
		}

		// If no niudan row has this id, propa and the slot's icon and name keep their previous
		// values.
		for (int i = 0; i < DataManager._Instance.niudan.Count; i++)
		{
			if (DataManager._Instance.niudan[i].Id == GpA)
			{
				propa = DataManager._Instance.niudan[i].AId;
				NiuPanelmanager.NiuPanelview.PropA.sprite = Tools.PlayerAccoutIcon(Tools.PropIcon(propa));
				NiuPanelmanager.NiuPanelview.APropN.text = Tools.StrHin(Tools.PropName(propa));
				break;
			}
		}


	}


	/// <summary>
	/// Same scheme as GaiA, for slot B, reading the BId column.
	/// </summary>
	private void GaiB()
	{
		int gpa = Random.Range(1, 50);
		if (GpB == gpa)
		{
			if (GpB == 1)
			{
				GpB = gpa + 1;
			}
			else if (GpB == 50)
			{
				GpB = gpa - 1;
			}
			else
			{
				GpB = gpa + 1;
			}
		}
		else
		{
			GpB = gpa;
		}

		for (int i = 0; i < DataManager._Instance.niudan.Count; i++)
		{
			if (DataManager._Instance.niudan[i].Id == GpB)
			{
				propb = DataManager._Instance.niudan[i].BId;
				NiuPanelmanager.NiuPanelview.PropB.sprite = Tools.PlayerAccoutIcon(Tools.PropIcon(propb));
				NiuPanelmanager.NiuPanelview.BPropN.text = Tools.StrHin(Tools.PropName(propb));
				break;
			}
		}
	}



	/// <summary>
	/// Same scheme as GaiA, for slot C, reading the CId column.
	/// </summary>
	private void GaiC()
	{
		int gpa = Random.Range(1, 50);
		if (GpC == gpa)
		{
			if (GpC == 1)
			{
				GpC = gpa + 1;
			}
			else if (GpC == 50)
			{
				GpC = gpa - 1;
			}
			else
			{
				GpC = gpa + 1;
			}
		}
		else
		{
			GpC = gpa;
		}

		for (int i = 0; i < DataManager._Instance.niudan.Count; i++)
		{
			if (DataManager._Instance.niudan[i].Id == GpC)
			{
				propc = DataManager._Instance.niudan[i].CId;
				NiuPanelmanager.NiuPanelview.PropC.sprite = Tools.PlayerAccoutIcon(Tools.PropIcon(propc));
				NiuPanelmanager.NiuPanelview.CPropN.text = Tools.StrHin(Tools.PropName(propc));
				break;
			}
		}
	}


	/// <summary>
	/// Same scheme as GaiA, for slot D, reading the DId column.
	/// </summary>
	private void GaiD()
	{
		int gpa = Random.Range(1, 50);
		if (GpD == gpa)
		{
			if (GpD == 1)
			{
				GpD = gpa + 1;
			}
			else if (GpD == 50)
			{
				GpD = gpa - 1;
			}
			else
			{
				GpD = gpa + 1;
			}
		}
		else
		{
			GpD = gpa;
		}

		for (int i = 0; i < DataManager._Instance.niudan.Count; i++)
		{
			if (DataManager._Instance.niudan[i].Id == GpD)
			{
				propd = DataManager._Instance.niudan[i].DId;
				NiuPanelmanager.NiuPanelview.PropD.sprite = Tools.PlayerAccoutIcon(Tools.PropIcon(propd));
				NiuPanelmanager.NiuPanelview.DPropN.text = Tools.StrHin(Tools.PropName(propd));
				break;
			}
		}
	}


}
