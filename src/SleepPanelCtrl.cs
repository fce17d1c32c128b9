/*
 * Runs the sleep panel. Sleep toggles resting on and off. While resting, LateUpdate adds 2
 * PlayerPower per second, up to MaxPlayerPower. Ending a rest can advance a guide step of type 6,
 * then Back restores the player, saves the account and closes the panel. The four Dream methods
 * each make an order id, report a charge request to TalkingData, set UiManager's dreamType (1–4)
 * and load and show a reward ad. Ep and MaxEp hold local copies of the archive's power values,
 * which Refresh and RefreshTwo reload.
 */
using System;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public class SleepPanelCtrl : MonoBehaviour
{
	public void Init()
	{
		this.SleepPanelmanager = base.gameObject.GetComponent<SleepPanelManager>();
		this.Ep = UiManager._Instance.playerdata.AcctonArchive[0].PlayerPower;
		this.MaxEp = UiManager._Instance.playerdata.AcctonArchive[0].MaxPlayerPower;
	}

	/// <summary>
	/// Refresh clears isSleep first, so LateUpdate stops adding power before the player's body,
	/// movement and sleep state are restored.
	/// </summary>
	public void Back()
	{
		this.Refresh();
		UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().isBusy = false;
		UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go.GetComponent<SleepTree>().Sleep(0);
		this.SleepPanelmanager.SleepPanelview.Tips.gameObject.SetActive(false);
		UiManager._Instance.MainPanelManager.MainPanelctrl.IsSleep(0);
		UiManager._Instance.MainPanelManager.MainPanelctrl.NumRefresh();
		UiManager._Instance.player.transform.Find("Body").gameObject.SetActive(true);
		UiManager._Instance.isSleepNow = false;
		Tools.UpdateAccount(DataManager._Instance.Curret);
		base.gameObject.SetActive(false);
	}

	public void GuideR()
	{
		UiManager._Instance.MainPanelManager.MainPanelctrl.DiaryR();
		Tools.UpdateAccount(DataManager._Instance.Curret);
		// Clears any other GuideR calls still queued by Invoke, so the diary refresh runs once.
		base.CancelInvoke("GuideR");
	}

	private void MakeOdID()
	{
		string text = TalkingDataGA.GetDeviceId() + "_";
		bool flag = text == null;
		if (flag)
		{
			text = "Airen+";
		}
		// The id is the device id, "_", the current UTC time as a string, "_", and a random
		// integer from 0 to 98, since the int version of Random.Range excludes its upper bound.
		text = text + DateTime.UtcNow + "_" + UnityEngine.Random.Range(0, 99);
		UiManager._Instance.OdID = text;
		Debug.Log(text);
	}

	public void CmDream()
	{
		this.MakeOdID();
		// The arguments follow TalkingData's order: order id, item code, currency amount 1.0,
		// currency type, virtual amount and payment type. Only this method reports a virtual
		// amount of 10.0; the other three report 1.0.
		TDGAVirtualCurrency.OnChargeRequest(UiManager._Instance.OdID, "FCM", 1.0, "GG", 10.0, "YL");
		UiManager._Instance.dreamType = 1;
		UiManager._Instance.Canvas.GetComponent<Example>().LoadExpressRewardAd();
		UiManager._Instance.Canvas.GetComponent<Example>().ShowExpressRewardAd();
	}

	public void QmDream()
	{
		this.MakeOdID();
		TDGAVirtualCurrency.OnChargeRequest(UiManager._Instance.OdID, "DMM", 1.0, "GG", 1.0, "YL");
		UiManager._Instance.dreamType = 2;
		UiManager._Instance.Canvas.GetComponent<Example>().LoadExpressRewardAd();
		UiManager._Instance.Canvas.GetComponent<Example>().ShowExpressRewardAd();
	}

	public void FtDream()
	{
		this.MakeOdID();
		TDGAVirtualCurrency.OnChargeRequest(UiManager._Instance.OdID, "FTM", 1.0, "GG", 1.0, "YL");
		UiManager._Instance.dreamType = 3;
		UiManager._Instance.Canvas.GetComponent<Example>().LoadExpressRewardAd();
		UiManager._Instance.Canvas.GetComponent<Example>().ShowExpressRewardAd();
	}

	public void LcDream()
	{
		this.MakeOdID();
		TDGAVirtualCurrency.OnChargeRequest(UiManager._Instance.OdID, "FYM", 1.0, "GG", 1.0, "YL");
		UiManager._Instance.dreamType = 4;
		UiManager._Instance.Canvas.GetComponent<Example>().LoadExpressRewardAd();
		UiManager._Instance.Canvas.GetComponent<Example>().ShowExpressRewardAd();
	}

	public void Sleep()
	{
		// The first call starts resting: it hides the body and Bg, shows Tips and marks the player
		// busy. The next call ends resting.
		bool flag = !this.isSleep;
		if (flag)
		{
			UiManager._Instance.isSleepNow = true;
			this.SleepPanelmanager.SleepPanelview.SleepBtn.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(564);
			this.SleepPanelmanager.SleepPanelview.Bg.gameObject.SetActive(false);
			this.SleepPanelmanager.SleepPanelview.Tips.gameObject.SetActive(true);
			UiManager._Instance.MainPanelManager.MainPanelctrl.IsSleep(1);
			UiManager._Instance.player.transform.Find("Body").gameObject.SetActive(false);
			UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().isBusy = true;
			UiManager._Instance.player.transform.GetComponent<PlayerMoveAi>().go.GetComponent<SleepTree>().Sleep(1);
			this.isSleep = true;
		}
		else
		{
			this.isSleep = false;
			// Only the guide entry whose Id equals GuideId is considered, and only if its Type is
			// 6. Each rest then adds 1 to GuidePar. For example, with Par 3 and GuidePar 2, this
			// rest makes it 3, which completes the step: GuidePar resets to 0, GuideId increases,
			// and GuideR runs 0.5 s later.
			for (int i = 0; i < DataManager._Instance.guide.Count; i++)
			{
				bool flag2 = DataManager._Instance.guide[i].Id != UiManager._Instance.playerdata.AcctonArchive[0].GuideId;
				if (!flag2)
				{
					bool flag3 = DataManager._Instance.guide[i].Type != 6;
					if (flag3)
					{
						break;
					}
					UiManager._Instance.playerdata.AcctonArchive[0].GuidePar++;
					bool flag4 = UiManager._Instance.playerdata.AcctonArchive[0].GuidePar < DataManager._Instance.guide[i].Par;
					if (flag4)
					{
						break;
					}
					Tools.HinPanel(Tools.StrHin(619));
					UiManager._Instance.playerdata.AcctonArchive[0].GuidePar = 0;
					TDGAMission.OnCompleted(UiManager._Instance.playerdata.AcctonArchive[0].GuideId.ToString());
					UiManager._Instance.playerdata.AcctonArchive[0].GuideId++;
					TDGAMission.OnBegin(UiManager._Instance.playerdata.AcctonArchive[0].GuideId.ToString());
					base.Invoke("GuideR", 0.5f);
					break;
				}
			}
			this.SleepPanelmanager.SleepPanelview.SleepBtn.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(565);
			this.SleepPanelmanager.SleepPanelview.Bg.gameObject.SetActive(true);
			// The timer is reset so the next rest waits a full second before its first gain.
			this.SleepTime = 1f;
			this.Back();
		}
	}

	public void Refresh()
	{
		UiManager._Instance.Canvas.GetComponent<Example>().LoadExpressRewardAd();
		this.isSleep = false;
		this.Ep = UiManager._Instance.playerdata.AcctonArchive[0].PlayerPower;
		this.MaxEp = UiManager._Instance.playerdata.AcctonArchive[0].MaxPlayerPower;
		this.SleepPanelmanager.SleepPanelview.NowEp.text = this.Ep.ToString() + "/" + this.MaxEp.ToString();
		// The fraction of full power is shown on the Ep slider.
		this.SleepPanelmanager.SleepPanelview.Ep.value = (float)this.Ep / (float)this.MaxEp;
		this.SleepPanelmanager.SleepPanelview.Face.GetComponent<Image>().sprite = Tools.PlayerAccoutIcon(UiManager._Instance.playerdata.Face);
		this.SleepPanelmanager.SleepPanelview.SleepBtn.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(565);
		this.SleepPanelmanager.SleepPanelview.Bg.gameObject.SetActive(true);
		this.SleepPanelmanager.SleepPanelview.sz.SetActive(false);
	}

	public void RefreshTwo()
	{
		this.Ep = UiManager._Instance.playerdata.AcctonArchive[0].PlayerPower;
		this.MaxEp = UiManager._Instance.playerdata.AcctonArchive[0].MaxPlayerPower;
		this.SleepPanelmanager.SleepPanelview.NowEp.text = this.Ep.ToString() + "/" + this.MaxEp.ToString();
		this.SleepPanelmanager.SleepPanelview.Ep.value = (float)this.Ep / (float)this.MaxEp;
	}

	private void LateUpdate()
	{
		// Nothing happens unless resting is on and the cached Ep is below MaxEp. RefreshTwo
		// refreshes Ep after every tick, so gains stop once full.
		bool flag = !this.isSleep || this.Ep >= this.MaxEp;
		if (!flag)
		{
			this.SleepTime -= Time.deltaTime;
			bool flag2 = this.SleepTime <= 0f;
			if (flag2)
			{
				// The gain is computed from the archive value, not from Ep. For example, with a
				// max of 20, power 10 becomes 12. Power 18 gives 20, which is not below 20, so it
				// is set to MaxEp, a hint is shown, and sz appears if LV is below 3.
				this.m = UiManager._Instance.playerdata.AcctonArchive[0].PlayerPower + 2;
				bool flag3 = this.m < this.MaxEp;
				if (flag3)
				{
					UiManager._Instance.playerdata.AcctonArchive[0].PlayerPower = this.m;
				}
				else
				{
					Tools.HinPanel(Tools.StrHin(563));
					UiManager._Instance.playerdata.AcctonArchive[0].PlayerPower = this.MaxEp;
					this.SleepPanelmanager.SleepPanelview.SleepBtn.transform.Find("Text").GetComponent<Text>().text = Tools.StrHin(564);
					bool flag4 = UiManager._Instance.playerdata.AcctonArchive[0].LV < 3 && !this.SleepPanelmanager.SleepPanelview.sz.activeSelf;
					if (flag4)
					{
						this.SleepPanelmanager.SleepPanelview.sz.SetActive(true);
					}
				}
				this.RefreshTwo();
				this.SleepTime = 1f;
			}
		}
	}

	public int MaxEp = 1;

	public SleepPanelManager SleepPanelmanager;

	public int Ep;

	public bool isSleep;

	public float SleepTime = 1f;

	public int m;
}
