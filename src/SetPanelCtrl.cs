/*
 * Handles the settings panel. It switches frame rate, the DorN state, and sets of camera image
 * effects, reads the light, music and sound sliders, and can move the player to a map's convey
 * point or persist the account and quit. Slider values and effect choices go into the
 * AcctonArchive[0] of the account entry whose Id matches AcctonDataId, or into
 * UiManager._Instance.playerdata. The slider handlers rewrite DataManager._Instance.acc to
 * "Accout.txt" each time they run. Init must run before any other method, because they all read
 * SetPanelmanager.
 */
using System;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

public class SetPanelCtrl : MonoBehaviour
{
	public void Init()
	{
		this.SetPanelmanager = base.gameObject.GetComponent<SetPanelManager>();
		// The effect cycle starts at state 1, the setting with all six camera effects turned on.
		// Refresh later replaces it with the saved Eff value.
		this.Type = 1;
	}

	public void Back()
	{
		// A full garbage collection is forced each time the panel closes.
		GC.Collect();
		base.gameObject.SetActive(false);
	}

	public void CD()
	{
		// Only the first account entry whose Id matches gets the panel's local position. If
		// nothing matches, nothing is written.
		for (int i = 0; i < DataManager._Instance.Curret.AcctonData.Count; i++)
		{
			if (DataManager._Instance.Curret.AcctonData[i].Id == DataManager._Instance.Curret.AcctonDataId)
			{
				DataManager._Instance.Curret.AcctonData[i].AcctonArchive[0].PlaceX = base.gameObject.transform.localPosition.x;
				DataManager._Instance.Curret.AcctonData[i].AcctonArchive[0].PlaceY = base.gameObject.transform.localPosition.y;
				DataManager._Instance.Curret.AcctonData[i].AcctonArchive[0].PlaceZ = base.gameObject.transform.localPosition.z;
				return;
			}
		}
	}

	public void Quit()
	{
		// The account is persisted before the application exits, so the current data is saved
		// first.
		Tools.UpdateAccount(DataManager._Instance.Curret);
		Application.Quit();
	}

	/// <summary>
	/// Cycles 30 → 45 → 60 → 30 and writes the new rate to both Application.targetFrameRate and
	/// DataManager._Instance.Fps. If the current target is any other value, for example Unity's
	/// default of -1, no branch matches and nothing changes.
	/// </summary>
	public void FpsC()
	{
		if (Application.targetFrameRate == 30)
		{
			Application.targetFrameRate = 45;
			DataManager._Instance.Fps = 45;
			this.SetPanelmanager.SetPanelview.FpsText.text = Tools.StrHin(96) + "45";
			return;
		}
		if (Application.targetFrameRate == 45)
		{
			Application.targetFrameRate = 60;
			DataManager._Instance.Fps = 60;
			this.SetPanelmanager.SetPanelview.FpsText.text = Tools.StrHin(96) + "60";
			return;
		}
		if (Application.targetFrameRate == 60)
		{
			Application.targetFrameRate = 30;
			DataManager._Instance.Fps = 30;
			this.SetPanelmanager.SetPanelview.FpsText.text = Tools.StrHin(96) + "30";
		}
	}

	public void Day()
	{
		// On these four scenes the toggle is refused and only a hint panel is shown.
		if (SceneManager.GetActiveScene().name == "Map009" || SceneManager.GetActiveScene().name == "Map100" || SceneManager.GetActiveScene().name == "Map000" || SceneManager.GetActiveScene().name == "Map101")
		{
			Tools.HinPanel(Tools.StrHin(747));
			return;
		}
		// Toggles DorN between 1 and 0. Going to 0 turns off the player's "Li" child with its
		// LiMove and the sun's sunMove. Going to 1 turns them back on in the opposite order,
		// activating the object before it enables the component.
		if (UiManager._Instance.playerdata.AcctonArchive[0].DorN == 1)
		{
			UiManager._Instance.playerdata.AcctonArchive[0].DorN = 0;
			UiManager._Instance.player.transform.Find("Li").gameObject.GetComponent<LiMove>().isOperation = false;
			UiManager._Instance.player.transform.Find("Li").gameObject.GetComponent<LiMove>().enabled = false;
			UiManager._Instance.player.transform.Find("Li").gameObject.SetActive(false);
			DataManager._Instance.sun.GetComponent<sunMove>().isOperation = false;
			DataManager._Instance.sun.GetComponent<sunMove>().enabled = false;
			this.SetPanelmanager.SetPanelview.DayText.text = Tools.StrHin(746);
			return;
		}
		UiManager._Instance.playerdata.AcctonArchive[0].DorN = 1;
		UiManager._Instance.player.transform.Find("Li").gameObject.SetActive(true);
		UiManager._Instance.player.transform.Find("Li").gameObject.GetComponent<LiMove>().enabled = true;
		UiManager._Instance.player.transform.Find("Li").gameObject.GetComponent<LiMove>().isOperation = true;
		DataManager._Instance.sun.GetComponent<sunMove>().enabled = true;
		DataManager._Instance.sun.GetComponent<sunMove>().isOperation = true;
		this.SetPanelmanager.SetPanelview.DayText.text = Tools.StrHin(745);
	}

	/// <summary>
	/// The effect state goes 1 → 0 → 2 → 1. State 1 turns on all six effects, 0 keeps only vignette
	/// and edge detection, and 2 keeps only vignette. If Type is any other value, no branch runs,
	/// and the unchanged Type is still stored and its label refreshed.
	/// </summary>
	public void SetEff()
	{
		if (this.Type == 1)
		{
			this.Type = 0;
			Camera.main.gameObject.transform.GetComponent<VignetteAndChromaticAberration>().enabled = true;
			Camera.main.gameObject.transform.GetComponent<ColorCorrectionCurves>().enabled = false;
			Camera.main.gameObject.transform.GetComponent<Bloom>().enabled = false;
			Camera.main.gameObject.transform.GetComponent<ScreenSpaceAmbientObscurance>().enabled = false;
			Camera.main.gameObject.transform.GetComponent<EdgeDetection>().enabled = true;
			Camera.main.gameObject.transform.GetComponent<GlobalFog>().enabled = false;
		}
		else if (this.Type == 2)
		{
			this.Type = 1;
			Camera.main.gameObject.transform.GetComponent<VignetteAndChromaticAberration>().enabled = true;
			Camera.main.gameObject.transform.GetComponent<ColorCorrectionCurves>().enabled = true;
			Camera.main.gameObject.transform.GetComponent<Bloom>().enabled = true;
			Camera.main.gameObject.transform.GetComponent<ScreenSpaceAmbientObscurance>().enabled = true;
			Camera.main.gameObject.transform.GetComponent<EdgeDetection>().enabled = true;
			Camera.main.gameObject.transform.GetComponent<GlobalFog>().enabled = true;
		}
		else if (this.Type == 0)
		{
			this.Type = 2;
			Camera.main.gameObject.transform.GetComponent<VignetteAndChromaticAberration>().enabled = true;
			Camera.main.gameObject.transform.GetComponent<ColorCorrectionCurves>().enabled = false;
			Camera.main.gameObject.transform.GetComponent<Bloom>().enabled = false;
			Camera.main.gameObject.transform.GetComponent<ScreenSpaceAmbientObscurance>().enabled = false;
			Camera.main.gameObject.transform.GetComponent<EdgeDetection>().enabled = false;
			Camera.main.gameObject.transform.GetComponent<GlobalFog>().enabled = false;
		}
		UiManager._Instance.playerdata.AcctonArchive[0].Eff = this.Type;
		this.SetEffText();
	}

	public void GoHome()
	{
		// Back only deactivates the panel, so the rest of this method still runs.
		this.Back();
		// If the active scene matches no MapRes, num stays 100, and the convey entry for map 100
		// is used.
		int num = 100;
		for (int i = 0; i < DataManager._Instance.map.Count; i++)
		{
			if (SceneManager.GetActiveScene().name == DataManager._Instance.map[i].MapRes)
			{
				num = DataManager._Instance.map[i].Id;
				break;
			}
		}
		// The player moves to the first convey entry for the map. If there is none, the player
		// does not move.
		for (int j = 0; j < DataManager._Instance.convey.Count; j++)
		{
			if (DataManager._Instance.convey[j].MapId == num)
			{
				UiManager._Instance.player.transform.position = new Vector3(DataManager._Instance.convey[j].PosX, DataManager._Instance.convey[j].PosY, DataManager._Instance.convey[j].PosZ);
				return;
			}
		}
	}

	public void LightSlider()
	{
		for (int i = 0; i < DataManager._Instance.Curret.AcctonData.Count; i++)
		{
			if (DataManager._Instance.Curret.AcctonDataId == DataManager._Instance.Curret.AcctonData[i].Id)
			{
				// The raw slider value is stored before it is snapped. For example, 0.4 is saved
				// as 0.4, while the slider and UiManager.Light become 0.5.
				DataManager._Instance.Curret.AcctonData[i].AcctonArchive[0].Light = this.SetPanelmanager.SetPanelview.LightSlider.value;
				// The slider snaps to three positions: values ≤0.3 become 0 with light intensity
				// 0, values ≥0.7 become 1 with intensity 1.6, and anything between becomes 0.5,
				// which hands control back to LightMove.
				if (this.SetPanelmanager.SetPanelview.LightSlider.value <= 0.3f)
				{
					this.SetPanelmanager.SetPanelview.LightSlider.value = 0f;
					UiManager._Instance.Directionallight.GetComponent<Light>().intensity = 0f;
					UiManager._Instance.Directionallight.GetComponent<LightMove>().iskai = false;
				}
				else if (this.SetPanelmanager.SetPanelview.LightSlider.value >= 0.7f)
				{
					this.SetPanelmanager.SetPanelview.LightSlider.value = 1f;
					UiManager._Instance.Directionallight.GetComponent<Light>().intensity = 1.6f;
					UiManager._Instance.Directionallight.GetComponent<LightMove>().iskai = false;
				}
				else
				{
					UiManager._Instance.Directionallight.GetComponent<LightMove>().iskai = true;
					UiManager._Instance.Directionallight.GetComponent<LightMove>().Init();
					this.SetPanelmanager.SetPanelview.LightSlider.value = 0.5f;
				}
				UiManager._Instance.Light = this.SetPanelmanager.SetPanelview.LightSlider.value;
			}
		}
		// The whole account collection is saved, even when no entry matched the current id.
		string json = JsonConvert.SerializeObject(DataManager._Instance.acc);
		Tools.Save("Accout.txt", json);
	}

	public void MusicSlider()
	{
		for (int i = 0; i < DataManager._Instance.Curret.AcctonData.Count; i++)
		{
			if (DataManager._Instance.Curret.AcctonDataId == DataManager._Instance.Curret.AcctonData[i].Id)
			{
				DataManager._Instance.Curret.AcctonData[i].AcctonArchive[0].Music = this.SetPanelmanager.SetPanelview.MusicSlider.value;
				UiManager._Instance.Music = this.SetPanelmanager.SetPanelview.MusicSlider.value;
				// Music volume is applied at once to the Canvas AudioSource. Sound, by contrast,
				// is only stored in the two fields.
				UiManager._Instance.Canvas.gameObject.transform.GetComponent<AudioSource>().volume = this.SetPanelmanager.SetPanelview.MusicSlider.value;
				break;
			}
		}
		string json = JsonConvert.SerializeObject(DataManager._Instance.acc);
		Tools.Save("Accout.txt", json);
	}

	public void SoundSlider()
	{
		for (int i = 0; i < DataManager._Instance.Curret.AcctonData.Count; i++)
		{
			if (DataManager._Instance.Curret.AcctonDataId == DataManager._Instance.Curret.AcctonData[i].Id)
			{
				DataManager._Instance.Curret.AcctonData[i].AcctonArchive[0].Sound = this.SetPanelmanager.SetPanelview.SoundSlider.value;
				UiManager._Instance.Sound = this.SetPanelmanager.SetPanelview.SoundSlider.value;
				break;
			}
		}
		string json = JsonConvert.SerializeObject(DataManager._Instance.acc);
		Tools.Save("Accout.txt", json);
	}

	/// <summary>
	/// Sets the effect label for Type 0, 1 or 2, and also updates DayText from DorN, so the two
	/// labels stay in step after SetEff and Refresh.
	/// </summary>
	private void SetEffText()
	{
		if (this.Type == 1)
		{
			this.SetPanelmanager.SetPanelview.EffText.text = Tools.StrHin(668);
		}
		else if (this.Type == 0)
		{
			this.SetPanelmanager.SetPanelview.EffText.text = Tools.StrHin(669);
		}
		else if (this.Type == 2)
		{
			this.SetPanelmanager.SetPanelview.EffText.text = Tools.StrHin(781);
		}
		if (UiManager._Instance.playerdata.AcctonArchive[0].DorN == 1)
		{
			this.SetPanelmanager.SetPanelview.DayText.text = Tools.StrHin(745);
			return;
		}
		this.SetPanelmanager.SetPanelview.DayText.text = Tools.StrHin(746);
	}

	public void Refresh()
	{
		// The saved Eff value becomes the starting point of SetEff's cycle. The light slider is
		// not restored here; only sound and music are.
		this.Type = UiManager._Instance.playerdata.AcctonArchive[0].Eff;
		this.SetEffText();
		for (int i = 0; i < DataManager._Instance.Curret.AcctonData.Count; i++)
		{
			if (DataManager._Instance.Curret.AcctonDataId == DataManager._Instance.Curret.AcctonData[i].Id)
			{
				this.SetPanelmanager.SetPanelview.SoundSlider.value = DataManager._Instance.Curret.AcctonData[i].AcctonArchive[0].Sound;
				this.SetPanelmanager.SetPanelview.MusicSlider.value = DataManager._Instance.Curret.AcctonData[i].AcctonArchive[0].Music;
				return;
			}
		}
	}

	public SetPanelManager SetPanelmanager;

	/// <summary>
	/// The effect state SetEff cycles through: 0, 1 or 2.
	/// </summary>
	public int Type;

	private int m;
}
