/*
 * Each test plays the home map from the HUD through taps, presses and drags on UI and scene paths,
 * and runs time with Runner. It then checks the account records in Play.Player and Play.Archive,
 * the hints, the shown texts and the save file. Confirm, Delete and Rotate are the first three
 * BodyBtnItem(Clone) buttons under ObjBtnBox, told apart by an index suffix. Science is the prefix
 * of the research panel.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Build mode on the home map, research, the material tracking list and the rebuild panel.</summary>
public class BuildingTests
{
    const string Buttons = Play.Hud + "ObjBtnBox/";
    const string Confirm = Buttons + "BodyBtnItem(Clone)";
    const string Delete = Buttons + "BodyBtnItem(Clone)[1]";
    const string Rotate = Buttons + "BodyBtnItem(Clone)[2]";
    const string Science = "Canvas/SciencePanel/Bg/";

    /// <summary>Opens build mode and chooses the wooden box, which lands three steps ahead.</summary>
    static void ChooseBox()
    {
        Play.Tap(Play.Hud + "BuildBtn");
        Play.Tap("Canvas/BuildPanel/Bg/Scroll View/Viewport/Content/Item1");
        Runner.Run(0.1f);
    }

    static Architecture PlaceBox()
    {
        // 8 of item 1 are gathered first, and the box costs 5 of them, so 3 are left after
        // placing. Single() expects exactly one building record afterwards.
        Tools.PlayerGatherTWO(1, 8);
        ChooseBox();
        Play.Tap(Confirm);
        Runner.Run(1f);
        return Play.Player.PlayerArchitecture.Single();
    }

    /// <summary>
    /// The first building gets ID 1 and lands at (40, 0, 43) with Grid 6. The build list's count
    /// and the storage number both become 1, and the save holds its "ID":1. AtPresentObj returning
    /// to null shows nothing is left selected.
    /// </summary>
    [Fact]
    public void ABuildingIsPaidPlacedSavedAndCounted()
    {
        Play.ToHud();
        Architecture box = PlaceBox();
        Assert.Equal(1, box.ID);
        Assert.Equal(new Vector3(40, 0, 43), new Vector3(box.x, box.y, box.z));
        Assert.Equal(6, box.Grid);
        Assert.Equal(3, Tools.NowPropNum(1));
        Assert.Equal(1, Play.Player.PlayerStorageNumber.Single(s => s.Id == 1).Number);
        Assert.Equal("1", Play.Text("Canvas/BuildPanel/Bg/Scroll View/Viewport/Content/Item1/Number"));
        Assert.Contains("\"ID\":1,", System.IO.File.ReadAllText(Play.SaveFile));
        Assert.Null(UiManager._Instance.AtPresentObj);
    }

    [Fact]
    public void PlacingIsRefusedWhenUnaffordableOrBlocked()
    {
        Play.ToHud();
        // With no wood, Confirm only raises the hint. Delete then drops the pending box. The build
        // panel is not reopened, so Item1 is tapped again directly.
        ChooseBox();
        Play.Tap(Confirm);
        Assert.Contains("材料不足, 不能建造", Play.Hints);
        Play.Tap(Delete);
        Runner.Run(1f);
        Tools.PlayerGatherTWO(1, 8);
        // A rock with a collider is placed where the box would land, at (40, 0, 43). This blocks
        // the spot, so nothing is built and all 8 wood remain.
        var rock = new GameObject("Rock");
        rock.AddComponent<BoxCollider>();
        rock.transform.position = new Vector3(40, 0, 43);
        Play.Tap("Canvas/BuildPanel/Bg/Scroll View/Viewport/Content/Item1");
        Runner.Run(0.1f);
        Play.Tap(Confirm);
        Assert.Contains("这里放不下", Play.Hints);
        Assert.Empty(Play.Player.PlayerArchitecture);
        Assert.Equal(8, Tools.NowPropNum(1));
    }

    [Fact]
    public void APlacedBuildingMovesTurnsAndIsDeleted()
    {
        Play.ToHud();
        Architecture box = PlaceBox();
        // "Build1" is the scene object of the building with ID 1. Pressing it selects the
        // building, and dragging then confirming stores the new x and z. Rotate turns it by 90°,
        // checked to 3 decimals. Delete removes the record, sets the storage count back to 0 and
        // removes the object from the scene.
        Runner.Press("Build1/Obj");
        Runner.Drag("Build1/Obj", 46, 47);
        Runner.Run(0.1f);
        Play.Tap(Confirm);
        Runner.Run(1f);
        Assert.Equal(new Vector3(46, 0, 47), new Vector3(box.x, box.y, box.z));
        Runner.Press("Build1/Obj");
        Play.Tap(Rotate);
        Assert.Equal(90f, box.Roty, 3);
        Play.Tap(Delete);
        Runner.Run(1f);
        Assert.Empty(Play.Player.PlayerArchitecture);
        Assert.Equal(0, Play.Player.PlayerStorageNumber.Single(s => s.Id == 1).Number);
        Assert.Null(Runner.Find("Build1"));
    }

    [Fact]
    public void APlacedBoxStandsAgainWithItsItemsAfterARestart()
    {
        Play.ToHud();
        // Three wood go into the box's slot Num 1. UpdateAccount saves the account, and
        // ToHud(fresh: false) loads it back. Standing at z 41.5, in front of the box at z 43, the
        // tool opens it with the 3 in Grid0.
        PlaceBox().prop.Add(new AcctonProp { Id = 1, Num = 1, Quantity = 3 });
        Tools.UpdateAccount(DataManager._Instance.Curret);
        Play.ToHud(fresh: false);
        UiManager._Instance.player.transform.position = new Vector3(40, 0, 41.5f);
        Runner.Run(0.1f);
        Play.Tap(Play.Tool);
        Assert.Equal("3", Play.Text("Canvas/BoxPanel/Bg/Scroll View/Viewport/Content/Grid0/PackPanelItem(Clone)/Quantity"));
    }

    /// <summary>
    /// The building tab lists two entries, the first being the wooden box. The Resident tab shows
    /// PropTop and removes BuildTop, and its list has one entry.
    /// </summary>
    [Fact]
    public void ResearchShowsTheBuildingAndSupplyTabs()
    {
        Play.ToHud();
        Play.Tap(Play.Hud + "Architecture");
        Assert.Equal(2, UiManager._Instance.SciencePanelManager.SciencePanelview.BuildShow.transform.childCount);
        Assert.Equal("名称: 木箱", Play.Text(Science + "Build/Name"));
        Play.Tap(Science + "Resident");
        Assert.NotNull(Runner.Find(Science + "PropTop"));
        Assert.Null(Runner.Find(Science + "BuildTop"));
        Assert.Equal(1, UiManager._Instance.SciencePanelManager.SciencePanelview.PropShow.transform.childCount);
    }

    /// <summary>
    /// Tapping the first two research tiles leaves book entry 1 at state 2 and entry 2 at state 1,
    /// with the archive's Cn at 1.
    /// </summary>
    [Fact]
    public void ATileUnlocksOnlyWhenItsNeedsAreMet()
    {
        Play.ToHud();
        Play.Tap(Play.Hud + "Architecture");
        Play.Tap(Science + "BuildTop/Scroll View/Viewport/Content/ScienceBuildItem(Clone)");
        Play.Tap(Science + "BuildTop/Scroll View/Viewport/Content/ScienceBuildItem(Clone)[1]");
        Assert.Equal(2, Play.Player.AcctonBook.Single(b => b.Id == 1).state);
        Assert.Equal(1, Play.Player.AcctonBook.Single(b => b.Id == 2).state);
        Assert.Equal(1, Play.Archive.Cn);
    }

    [Fact]
    public void TrackingARecipeFillsTheHudListWhichToggles()
    {
        // With nothing tracked, the Track button only shows a hint. After tracking the box from
        // research, mytrack holds 5 for item 1, and the HUD lists "木头 x 5". Each further tap on
        // Track removes or restores the Tr list.
        Play.ToHud();
        Play.Tap(Play.Hud + "Track");
        Assert.Contains("没有追踪的目标", Play.Hints);
        Play.Tap(Play.Hud + "Architecture");
        Play.Tap(Science + "Build/Track");
        Assert.Equal(5, Play.Player.mytrack.Single(t => t.Id == 1).Num);
        Assert.Equal("追踪 : 木箱", Play.Text(Play.Hud + "Track/Tr"));
        Assert.Equal("木头 x 5", Play.Text(Play.Hud + "Track/Tr/TextA"));
        Play.Tap(Play.Hud + "Track");
        Assert.Null(Runner.Find(Play.Hud + "Track/Tr"));
        Play.Tap(Play.Hud + "Track");
        Assert.NotNull(Runner.Find(Play.Hud + "Track/Tr"));
    }

    [Fact]
    public void TheRebuildPanelNamesWhatTheBuildingBecomes()
    {
        Play.ToHud();
        // A BuildAi of Type 12 with ReBuildId 1 opens the rebuild panel through the tool button.
        // The panel's title is expected to be "石桥".
        BuildAi bridge = Play.InFront<BuildAi>("Bridge");
        bridge.Type = 12;
        bridge.ReBuildId = 1;
        Runner.Run(0.1f);
        Play.Tap(Play.Tool);
        Assert.Equal("石桥", Play.Text("Canvas/ReBuildPanel/Bg/Title"));
        Play.Tap("Canvas/ReBuildPanel/Bg/BackBtn");
        Assert.Null(Runner.Find("Canvas/ReBuildPanel"));
    }
}
