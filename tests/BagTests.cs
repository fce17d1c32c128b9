/*
 * Each test starts on the HUD with Play.ToHud, fills the bag through Tools.PlayerGatherTWO or a
 * box record, taps UI paths and advances time with Runner.Run. It then checks shown texts, hints,
 * the archive and the save file. Bag and Box are the path prefixes of the two panels' scroll
 * content. A slot's item is reached by adding "GridN/PackPanelItem(Clone)", where N is the slot
 * index from 0.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The bag, the storage box beside it and the inventory.</summary>
public class BagTests
{
    const string Bag = "Canvas/PackPanel/Bg/Scroll View/Viewport/Content/";
    const string Box = "Canvas/BoxPanel/Bg/Scroll View/Viewport/Content/";

    /// <summary>A placed box (building 30 with four slots) in front of the player, and its record.</summary>
    static Architecture OpenBox(params AcctonProp[] items)
    {
        Architecture record = Play.Building("Box", 4, 30, 0, 4);
        // The record's prop list is replaced, so the box opens holding exactly these items. The
        // record is returned so that tests can watch it change as items move.
        record.prop = items.ToList();
        // Time runs before the tool tap and again after it, so the tap comes after a tenth of a
        // second of frames and the panels have frames to open.
        Runner.Run(0.1f);
        Play.Tap(Play.Tool);
        Runner.Run(0.1f);
        return record;
    }

    /// <summary>
    /// GridNumber 1 gives the bag one slot, and the 5 items of id 2 fill it. The tree's item
    /// therefore has no room: the hint shows, NowPropNum(1) stays 0, and TimesNumber is expected
    /// still at 3.
    /// </summary>
    [Fact]
    public void GatheringIntoAFullBagIsRefused()
    {
        Play.ToHud();
        Play.Archive.GridNumber = 1;
        Tools.PlayerGatherTWO(2, 5);
        BotanyInteraction tree = Play.InFront<BotanyInteraction>("Tree");
        tree.ToilId = 1;
        tree.PlantKind = true;
        Runner.Run(0.1f);
        Play.Tap(Play.Tool);
        Assert.Equal("背包满了", Play.Text(Play.Hud + "Jg"));
        Assert.Contains("背包满了", Play.Hints);
        Assert.Equal(3, tree.TimesNumber);
        Assert.Equal(0, Tools.NowPropNum(1));
    }

    /// <summary>
    /// 25 of item 1 show as two stacks, 20 in Grid0 and 5 in Grid1. Tapping a slot fills the Show
    /// area with that item's name.
    /// </summary>
    [Fact]
    public void TheBagShowsItsItemsAndTheTappedOne()
    {
        Play.ToHud();
        Tools.PlayerGatherTWO(1, 25);
        Play.Tap(Play.Hud + "Pack");
        Runner.Run(0.1f);
        Assert.Equal("20", Play.Text(Bag + "Grid0/PackPanelItem(Clone)/Quantity"));
        Assert.Equal("5", Play.Text(Bag + "Grid1/PackPanelItem(Clone)/Quantity"));
        Play.Tap(Bag + "Grid1/PackPanelItem(Clone)");
        Assert.Equal("木头", Play.Text("Canvas/PackPanel/Bg/Show/Name"));
    }

    [Fact]
    public void TheBoxShowsItsItemsAndTidiesPartStacksIntoOne()
    {
        Play.ToHud();
        // Num places a stack in slot Num−1: the stack of 10 with Num 3 appears in Grid2. Tidying
        // merges 8 + 10 into one record of 18 in Grid0. BackBtn then closes both the box and the
        // bag panels.
        Architecture record = OpenBox(new AcctonProp { Id = 1, Num = 1, Quantity = 8 }, new AcctonProp { Id = 1, Num = 3, Quantity = 10 });
        Assert.True(UiManager._Instance.BoxOpen && UiManager._Instance.PackOpen);
        Assert.Equal("10", Play.Text(Box + "Grid2/PackPanelItem(Clone)/Quantity"));
        Play.Tap(Box + "Grid2/PackPanelItem(Clone)");
        Assert.Equal("木头", Play.Text("Canvas/BoxPanel/Bg/Show/Name"));
        Play.Tap("Canvas/BoxPanel/Bg/TidyBtn");
        Assert.Equal(18, record.prop.Single().Quantity);
        Assert.Equal("18", Play.Text(Box + "Grid0/PackPanelItem(Clone)/Quantity"));
        Play.Tap("Canvas/BoxPanel/Bg/BackBtn");
        Assert.Null(Runner.Find("Canvas/BoxPanel"));
        Assert.Null(Runner.Find("Canvas/PackPanel"));
    }

    [Fact]
    public void AnItemMovesIntoTheBoxAndBack()
    {
        Play.ToHud();
        // The box already holds item 1 under Num 1, so the 4 of item 3 moved over take Num 2 and
        // show in Grid1. Two taps on the same slot move the whole stack each way. Moving the stack
        // back removes its record from the box entirely.
        Tools.PlayerGatherTWO(3, 4);
        Architecture record = OpenBox(new AcctonProp { Id = 1, Num = 1, Quantity = 8 });
        Play.Tap(Bag + "Grid0/PackPanelItem(Clone)");
        Play.Tap(Bag + "Grid0/PackPanelItem(Clone)");
        Assert.Equal(0, Tools.NowPropNum(3));
        Assert.Equal(2, record.prop.Single(p => p.Id == 3).Num);
        Assert.Equal("4", Play.Text(Box + "Grid1/PackPanelItem(Clone)/Quantity"));
        Play.Tap(Box + "Grid1/PackPanelItem(Clone)");
        Play.Tap(Box + "Grid1/PackPanelItem(Clone)");
        Assert.Equal(4, Tools.NowPropNum(3));
        Assert.DoesNotContain(record.prop, p => p.Id == 3);
    }

    /// <summary>
    /// Item 1's 25 is stored as stacks of 20 and 5, yet the inventory shows one line "× 25" per
    /// item. A save file is expected to exist by the time the inventory is shown.
    /// </summary>
    [Fact]
    public void TheInventoryCountsEachItemOverItsStacks()
    {
        Play.ToHud();
        Tools.PlayerGatherTWO(1, 25);
        Tools.PlayerGatherTWO(2, 3);
        Play.Tap(Play.Hud + "Inventory");
        List<string> lines = Runner.Texts("Canvas/InventoryPanel");
        Assert.Contains(lines, l => l.EndsWith("木头 × 25"));
        Assert.Contains(lines, l => l.EndsWith("浆果 × 3"));
        Assert.True(System.IO.File.Exists(Play.SaveFile));
    }
}
