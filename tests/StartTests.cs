/*
 * Walks the start scene: choosing a server, entering, the loading bar, the HUD on arrival and
 * reading back a saved account. Play.Start opens only the first scene. Play.ToHud also chooses the
 * first listed server, enters and waits three seconds for the main scene.
 */
using UnityEngine;
using Xunit;

/// <summary>The start: login screen, server list, loading, the main scene's HUD and the account.</summary>
public class StartTests
{
    [Fact]
    public void StartReachesTheHudWithTheStartingAccount()
    {
        // A fresh account arrives with 200 gold, level 1 and the starting name.
        Play.ToHud();
        Assert.Equal("Main", Play.Scene);
        Assert.Equal("200", Play.Text(Play.Hud + "Gold"));
        Assert.Equal("旅人", Play.Text(Play.Hud + "Name/Name"));
        Assert.Equal("1", Play.Text(Play.Hud + "Lv"));
    }

    [Fact]
    public void EnterIsRefusedUntilAServerIsChosen()
    {
        Play.Start();
        // Without a chosen server, Enter leaves the start scene and its panel in place even after
        // three seconds.
        Play.Tap("Canvas/SelectServerPanel/Bg/Enter");
        Runner.Run(3f);
        Assert.Equal("Start", Play.Scene);
        Assert.NotNull(Runner.Find("Canvas/SelectServerPanel"));
    }

    [Fact]
    public void ChoosingAServerFromTheListNamesItAndClosesTheList()
    {
        Play.Start();
        Play.Tap("Canvas/SelectServerPanel/Bg/Select");
        // The list holds two servers. Index [1] picks the second one, whose name then shows on the
        // Select button.
        Assert.Equal(2, Runner.Texts("Canvas/SelectPanel").Count);
        Play.Tap("Canvas/SelectPanel/Bg/Scroll View/Viewport/Content/RegisterItem(Clone)[1]");
        Assert.Equal("二区 暮光", Play.Text("Canvas/SelectServerPanel/Bg/Select/NameText"));
        Assert.Null(Runner.Find("Canvas/SelectPanel"));
    }

    [Fact]
    public void TheLoadingBarFillsBeforeTheSceneActivates()
    {
        Play.Start();
        Play.Tap("Canvas/SelectServerPanel/Bg/Select");
        Play.Tap("Canvas/SelectPanel/Bg/Scroll View/Viewport/Content/RegisterItem(Clone)");
        Play.Tap("Canvas/SelectServerPanel/Bg/Enter");
        // After one second the bar is partly filled and the scene has not switched. By 2.5 s it is
        // full and Main is active.
        Runner.Run(1f);
        LoadPanelManager load = Runner.Find("Canvas/LoadPanel").GetComponent<LoadPanelManager>();
        Assert.InRange(load.NowP, 0.3f, 0.9f);
        Assert.Equal("Start", Play.Scene);
        Runner.Run(1.5f);
        Assert.Equal(1f, load.NowP);
        Assert.Equal("Main", Play.Scene);
    }

    [Fact]
    public void AnUpdatedAccountIsReadBackAtTheNextStart()
    {
        Play.ToHud();
        Play.Archive.Gold = 345;
        // UpdateAccount writes the changed gold, and the restart that keeps the account shows it
        // on the HUD.
        Tools.UpdateAccount(DataManager._Instance.Curret);
        Play.ToHud(fresh: false);
        Assert.Equal("345", Play.Text(Play.Hud + "Gold"));
    }

    [Fact]
    public void StrHinGivesTheLanguageTextOrTheIdItself()
    {
        Play.Start();
        Assert.Equal("背包", Tools.StrHin(67));
        // An id with no text comes back as its own digits.
        Assert.Equal("999999", Tools.StrHin(999999));
    }
}
