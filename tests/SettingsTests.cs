/*
 * Taps through the settings panel and checks both the live effect of each button or slider and
 * what reaches the save file. OpenSettings reaches the HUD on a fresh save and opens the panel.
 * Tests that need saved values read the file or restart with Play.ToHud(fresh: false). Button
 * cycles are checked tap by tap, so their order is part of what is tested.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Xunit;

/// <summary>Settings, their saving, quitting and the new password.</summary>
public class SettingsTests
{
    const string Set = "Canvas/SetPanel/Bg/";

    static void OpenSettings()
    {
        Play.ToHud();
        Play.Tap(Play.Hud + "SetBtn");
    }

    [Fact]
    public void TheFrameRateCyclesThirtyFortyFiveSixty()
    {
        OpenSettings();
        // The rate starts at 30, and each tap steps it to 45, 60 and back to 30. The value shows
        // in both Application.targetFrameRate and DataManager.Fps.
        Play.Tap(Set + "FpsBtn");
        Assert.Equal(45, Application.targetFrameRate);
        Assert.Equal("帧率:45", Play.Text(Set + "FpsBtn/Text"));
        Play.Tap(Set + "FpsBtn");
        Assert.Equal(60, DataManager._Instance.Fps);
        Play.Tap(Set + "FpsBtn");
        Assert.Equal(30, Application.targetFrameRate);
    }

    [Fact]
    public void DayAndNightSwitchButNotOnTheMapsNamed()
    {
        OpenSettings();
        // The first tap turns day and night off: DorN becomes 0, the player's Li lamp is removed
        // and the sun's sunMove is disabled. The second tap sets DorN back to 1 and restores Li.
        Play.Tap(Set + "DayBtn");
        Assert.Equal(0, Play.Archive.DorN);
        Assert.Null(Runner.Find("Player/Li"));
        Assert.False(DataManager._Instance.sun.GetComponent<sunMove>().enabled);
        Assert.Equal("昼夜: 关", Play.Text(Set + "DayBtn/Text"));
        Play.Tap(Set + "DayBtn");
        Assert.Equal(1, Play.Archive.DorN);
        Assert.NotNull(Runner.Find("Player/Li"));
        // Map 3 loads Map101, where the switch is refused and DorN stays 1.
        Tools.MapInto(3);
        Runner.Run(3f);
        Play.Tap(Play.Hud + "SetBtn");
        Play.Tap(Set + "DayBtn");
        Assert.Contains("这里不能切换昼夜", Play.Hints);
        Assert.Equal(1, Play.Archive.DorN);
    }

    [Fact]
    public void TheEffectsCycleAndAreKept()
    {
        OpenSettings();
        Camera camera = Camera.main;
        // Successive taps set Eff to 0, 2 and then 1. At 0 Bloom is off and EdgeDetection on, at 2
        // EdgeDetection is off, and at 1 GlobalFog is on.
        Play.Tap(Set + "EffBtn");
        Assert.Equal(0, Play.Archive.Eff);
        Assert.False(camera.GetComponent<Bloom>().enabled);
        Assert.True(camera.GetComponent<EdgeDetection>().enabled);
        Assert.Equal("特效: 简单", Play.Text(Set + "EffBtn/Text"));
        Play.Tap(Set + "EffBtn");
        Assert.Equal(2, Play.Archive.Eff);
        Assert.False(camera.GetComponent<EdgeDetection>().enabled);
        Play.Tap(Set + "EffBtn");
        Assert.Equal(1, Play.Archive.Eff);
        Assert.True(camera.GetComponent<GlobalFog>().enabled);
    }

    [Fact]
    public void GoingHomePutsThePlayerAtTheMapsArrivalPoint()
    {
        OpenSettings();
        UiManager._Instance.player.transform.position = new Vector3(10, 0, 12);
        // HomeBtn moves the player from wherever it stands to (40, 0, 40) and closes the panel.
        Play.Tap(Set + "HomeBtn");
        Assert.Equal(new Vector3(40, 0, 40), UiManager._Instance.player.transform.position);
        Assert.Null(Runner.Find("Canvas/SetPanel"));
    }

    [Fact]
    public void TheSlidersAreSavedAndReadBackAtTheNextStart()
    {
        OpenSettings();
        // Music 0.3 sets the Canvas audio volume at once, and light 0.2 leaves the directional
        // light at intensity 0. The slider values are written to the save file and must survive a
        // restart that keeps the account.
        Runner.Slide(Set + "MusicSlider", 0.3f);
        Runner.Slide(Set + "SoundSlider", 0.8f);
        Runner.Slide(Set + "LightSlider", 0.2f);
        Assert.Equal(0.3f, UiManager._Instance.Canvas.GetComponent<AudioSource>().volume);
        Assert.Equal(0f, UiManager._Instance.Directionallight.GetComponent<Light>().intensity);
        Assert.Contains("\"Music\":0.3", File.ReadAllText(Play.SaveFile));
        Play.ToHud(fresh: false);
        Assert.Equal(0.3f, UiManager._Instance.Music);
        Assert.Equal(0f, UiManager._Instance.Directionallight.GetComponent<Light>().intensity);
        Play.Tap(Play.Hud + "SetBtn");
        Assert.Equal(0.3f, Runner.Find(Set + "MusicSlider").GetComponent<Slider>().value);
        Assert.Equal(0.8f, Runner.Find(Set + "SoundSlider").GetComponent<Slider>().value);
    }

    [Fact]
    public void QuittingSavesTheAccount()
    {
        OpenSettings();
        // Gold is changed only in memory, so finding 777 in the file shows that QuitBtn saved
        // before quitting.
        Play.Archive.Gold = 777;
        Play.Tap(Set + "QuitBtn");
        Assert.True(Runner.HasQuit);
        Assert.Contains("\"Gold\":777", File.ReadAllText(Play.SaveFile));
    }

    [Fact]
    public void APasswordIsChangedOnlyWhenTheTwoInputsAgree()
    {
        Play.ToHud();
        GameObject panel = Object.Instantiate(Resources.Load("NewPasswrodPanel") as GameObject, UiManager._Instance.Canvas.transform);
        panel.name = "NewPasswrodPanel";
        panel.AddComponent<NewPasswrodPanelManager>().Init();
        const string Form = "Canvas/NewPasswrodPanel/Bg/";
        // The two inputs differ in one letter, so the change is refused and Password stays null.
        // Once they match, it is set and saved.
        Runner.Type(Form + "NewPasswordInput", "qiushan");
        Runner.Type(Form + "EnterPasswordInput", "qiushen");
        Play.Tap(Form + "EnterBtn");
        Assert.Contains("两次输入的密码不一样", Play.Hints);
        Assert.Null(DataManager._Instance.Curret.Password);
        Runner.Type(Form + "EnterPasswordInput", "qiushan");
        Play.Tap(Form + "EnterBtn");
        Assert.Equal("qiushan", DataManager._Instance.Curret.Password);
        Assert.Contains("\"Password\":\"qiushan\"", File.ReadAllText(Play.SaveFile));
    }
}
