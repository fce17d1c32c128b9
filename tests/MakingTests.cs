/*
 * Drives the production, trading, serving and capsule panels through taps on the running game and
 * checks the account after each step. Each test starts a fresh save with Play.ToHud and places the
 * needed object in front of the player. It then waits a tenth of a second so the object is
 * noticed, and taps the HUD's Tool button to open its panel. Items are given with
 * Tools.PlayerGatherTWO and counted with Tools.NowPropNum, so a test sees exactly what a tap took
 * or gave.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The workshop, the trader, the inn guest's order and the capsule machine.</summary>
public class MakingTests
{
    /// <summary>
    /// Common path prefix of the make panel's controls, joined with each control's name below.
    /// </summary>
    const string Make = "Canvas/MakePanel/Bg/";

    /// <summary>A placed workshop (building 2, making recipes of type 2) in front of the player.</summary>
    static Architecture Workshop()
    {
        Architecture record = Play.Building("Workshop", 7, 2, 2, 0);
        // Sets recipe entry 100 to state 2 before the panel opens. The panel is then expected to
        // list MakeItem100, which the last tap selects.
        Play.Player.AcctonBook.Single(b => b.Id == 100).state = 2;
        // The short run lets the placed building become the faced object before the Tool tap opens
        // its panel.
        Runner.Run(0.1f);
        Play.Tap(Play.Tool);
        Play.Tap(Make + "DesObj/Scroll View/Viewport/Content/Grid(Clone)/MakeItem100");
        return record;
    }

    [Fact]
    public void AProductionRunsFromChoosingToCollecting()
    {
        Play.ToHud();
        Tools.PlayerGatherTWO(3, 4);
        Architecture record = Workshop();
        Play.Tap(Make + "AddBtn");
        Assert.Equal("时间: 60s", Play.Text(Make + "LTime"));
        Play.Tap(Make + "ProductionBtn");
        Assert.Equal(0, Tools.NowPropNum(3));
        Assert.Equal(90, Play.Archive.PlayerPower);
        Assert.Equal(1, record.isManufacture);
        // MakingTime minus UpTime is the production's length in seconds and must match the 60 s on
        // the label. The range allows for time passing within the frame.
        Assert.InRange(record.MakingTime - record.UpTime, 59.9, 60.1);
        Assert.Contains("\"isManufacture\":1", System.IO.File.ReadAllText(Play.SaveFile));
        Play.Tap(Make + "BackBtn");
        // Moves the finish time one second into the past, on the same seconds scale as DateTime
        // ticks, so the next Tool tap finds the production done and collects it.
        record.MakingTime = new TimeSpan(DateTime.UtcNow.Ticks).TotalSeconds - 1;
        Play.Tap(Play.Tool);
        Assert.Equal(2, Tools.NowPropNum(4));
        Assert.Equal(0, record.isManufacture);
    }

    [Fact]
    public void ProductionIsRefusedWithoutTheMaterials()
    {
        Play.ToHud();
        // One unit of item 3 is too few, where the test above spends four.
        Tools.PlayerGatherTWO(3, 1);
        Architecture record = Workshop();
        Play.Tap(Make + "ProductionBtn");
        Assert.Contains("材料不足", Play.Hints);
        Assert.Equal(0, record.isManufacture);
        Assert.Equal(1, Tools.NowPropNum(3));
    }

    [Fact]
    public void TheTraderSellsAndBuysButNotWithoutGold()
    {
        Play.ToHud();
        // Gold starts at 200 on a fresh save. Buying through PedlarItem1 costs 10 for five of item
        // 1, and selling through PedlarItem3 returns 8 and takes all five.
        BuildAi trader = Play.InFront<BuildAi>("Trader");
        trader.Type = 10;
        trader.Id = 8;
        Runner.Run(0.1f);
        Play.Tap(Play.Tool);
        const string Deals = "Canvas/PedlarPanel/Bg/Scroll View/Viewport/Content/";
        Assert.Equal("购买", Play.Text(Deals + "PedlarItem1/Button/Text"));
        Play.Tap(Deals + "PedlarItem1/Button");
        Assert.Equal(190, Play.Archive.Gold);
        Assert.Equal(5, Tools.NowPropNum(1));
        Play.Tap(Deals + "PedlarItem3/Button");
        Assert.Equal(198, Play.Archive.Gold);
        Assert.Equal(0, Tools.NowPropNum(1));
        // With 5 gold the same purchase must be refused and leave the item count at 0.
        Play.Archive.Gold = 5;
        Play.Tap(Deals + "PedlarItem1/Button");
        Assert.Contains("金币不足", Play.Hints);
        Assert.Equal(0, Tools.NowPropNum(1));
    }

    [Fact]
    public void TheGuestIsServedItsDishThenDinesAndLeaves()
    {
        Play.ToHud();
        ShopNpcMove guest = Play.InFront<ShopNpcMove>("Guest");
        guest.gameObject.AddComponent<Animator>();
        guest.shopid = 1;
        Runner.Run(0.1f);
        Play.Tap(Play.Tool);
        Play.Tap("Canvas/NpcRequirePanel/Bg/ServingBtn");
        Assert.Contains("没有客人要的菜", Play.Hints);
        Assert.True(guest.isGoods);
        // Serving without the dish leaves the order open. Once two of item 2 are given, serving
        // takes both and pays 30 gold, from 200 to 230.
        Tools.PlayerGatherTWO(2, 2);
        Play.Tap("Canvas/NpcRequirePanel/Bg/ServingBtn");
        Assert.Equal(0, Tools.NowPropNum(2));
        Assert.Equal(230, Play.Archive.Gold);
        Assert.False(guest.isGoods);
        Assert.Null(Runner.Find("Canvas/NpcRequirePanel"));
        // After 10.5 s the guest's object is destroyed and Play.Main.Opt is back to 0.
        Runner.Run(10.5f);
        Assert.True(guest == null);
        Assert.Equal(0, Play.Main.Opt);
    }

    [Fact]
    public void TheCapsuleMachinePullsForCrystalAndRerollsForGold()
    {
        Play.ToHud();
        BuildAi machine = Play.InFront<BuildAi>("Capsule");
        machine.Type = 20;
        Runner.Run(0.1f);
        Play.Tap(Play.Tool);
        Play.Tap("Canvas/NiuPanel/Bg/NiuBtn");
        Assert.Equal(7, Play.Archive.Crystal);
        // One pull leaves crystal at 7 and adds exactly one item to the account, summed across all
        // stacks.
        Assert.Equal(1, Play.Player.AcctonProp.Sum(p => p.Quantity));
        Play.Tap("Canvas/NiuPanel/Bg/A/Ga");
        // The reroll costs one gold, from the starting 200 to 199.
        Assert.Equal(199, Play.Archive.Gold);
        // Two crystals are too few for a pull, so the count must stay at 2.
        Play.Archive.Crystal = 2;
        Play.Tap("Canvas/NiuPanel/Bg/NiuBtn");
        Assert.Contains("水晶不足", Play.Hints);
        Assert.Equal(2, Play.Archive.Crystal);
    }
}
