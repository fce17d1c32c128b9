/*
 * Opens the panels that the Tool button brings up for NPCs and buildings, and covers animals, map
 * travel, the guide arrow, letters and sailing. Fixture and Npc place a BuildAi or NpcMoveAi in
 * front of the player with the Type, Id and Category fields the tap reads. Open faces one such
 * object, reads its panel's title and removes the object again. The letter tests drive DataManager
 * directly, through SendMessage or a call on its instance, and check Play.Player.maildata.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The NPC and building panels PlayerGo opens, the animals, the mail and sailing.</summary>
public class NpcTests
{

    /// <summary>
    /// Places a BuildAi just in front of the player. The caller's type, id and category decide
    /// which panel the Tool tap opens.
    /// </summary>
    static BuildAi Fixture(string name, int type, int id, int category = 0)
    {
        BuildAi fixture = Play.InFront<BuildAi>(name);
        fixture.Type = type;
        fixture.Id = id;
        fixture.Category = category;
        return fixture;
    }

    static NpcMoveAi Npc(int category, int id)
    {
        NpcMoveAi npc = Play.InFront<NpcMoveAi>("Npc");
        npc.Category = category;
        npc.Id = id;
        return npc;
    }

    /// <summary>Faces the thing, taps the Tool button and gives the panel's title.</summary>
    static string Open(Func<GameObject> thing, string panel)
    {
        // The factory runs here, after the previous object is gone, so each new object is the only
        // one in front of the player.
        GameObject g = thing();
        Runner.Run(0.1f);
        Play.Tap(Play.Tool);
        string title = Play.Text("Canvas/" + panel + "/Bg/Title");
        // Destroy takes effect at the end of a frame. The run that follows clears the object
        // before the next factory places another in the same spot.
        UnityEngine.Object.Destroy(g);
        Runner.Run(0.1f);
        return title;
    }

    [Fact]
    public void EachPanelOpensOnItsKindWithItsRecordNamed()
    {
        Play.ToHud();
        // Category and id pick the panel and its named record: category 8 opens RecPanel, 9 opens
        // EntPanel and 0 opens FavorabilityPanel.
        Assert.Equal("铁匠", Open(() => Npc(8, 50).gameObject, "RecPanel"));
        Assert.Equal("小狐", Open(() => Npc(9, 60).gameObject, "EntPanel"));
        Assert.Equal("阿青", Open(() => Npc(0, 70).gameObject, "FavorabilityPanel"));
        Assert.Equal("星盘", Open(() => Fixture("Matrix", 13, 1).gameObject, "MatrixPanel"));
        Assert.Equal("山神", Open(() => Fixture("Shrine", 16, 1).gameObject, "PrayPanel"));
        Assert.Equal("木工", Open(() => Fixture("School", 14, 1).gameObject, "StudyPanel"));
        Assert.Equal("麦田", Open(() =>
        {
            // A field plot uses ObjectControlManager rather than BuildAi, with type 8 and Id 3.
            ObjectControlManager plot = Play.InFront<ObjectControlManager>("Field");
            plot.type = 8;
            plot.Id = 3;
            return plot.gameObject;
        }, "FarmPanel"));
        Assert.Equal("小鸡", Open(() =>
        {
            Raise chicken = Play.InFront<Raise>("Chicken");
            chicken.Id = 4441;
            chicken.isGoods = true;
            // The chicken's DWji gets Zt set to 1. The cow in the next test keeps its DWnu fields
            // at their defaults and is refused.
            chicken.gameObject.AddComponent<DWji>().Zt = 1;
            return chicken.gameObject;
        }, "RaisePanel"));
    }

    [Fact]
    public void AnAnimalNotReadyIsNotTended()
    {
        Play.ToHud();
        Raise cow = Play.InFront<Raise>("Cow");
        cow.Id = 4442;
        cow.isGoods = true;
        cow.gameObject.AddComponent<DWnu>();
        Runner.Run(0.1f);
        Play.Tap(Play.Tool);
        Assert.Contains("奶牛还没准备好", Play.Hints);
        // A refused animal gets only the hint, and no RaisePanel opens.
        Assert.Null(Runner.Find("Canvas/RaisePanel"));
    }

    [Fact]
    public void TheStationTakesThePlayerToAnotherMap()
    {
        Play.ToHud();
        // Type 22 with category 19 makes a station. Its MetroD2 button leads to Map200 after the
        // three-second load.
        Fixture("Station", 22, 1, 19);
        Runner.Run(0.1f);
        Play.Tap(Play.Tool);
        Assert.Equal("森林", Play.Text("Canvas/MetroPanel/Bg/Scroll View/Viewport/BtnContent/MetroD2/Text"));
        Play.Tap("Canvas/MetroPanel/Bg/Scroll View/Viewport/BtnContent/MetroD2");
        Runner.Run(3f);
        Assert.Equal("Map200", Play.Scene);
    }

    [Fact]
    public void OnAMapWithNoTargetForTheGuideStepTheArrowGoes()
    {
        Play.ToHud();
        // Guide step 4 is set before travelling to Map101, where the player must end up with no
        // jiantou child.
        Play.Archive.GuideId = 4;
        Fixture("Station", 22, 1, 19);
        Runner.Run(0.1f);
        Play.Tap(Play.Tool);
        Play.Tap("Canvas/MetroPanel/Bg/Scroll View/Viewport/BtnContent/MetroD3");
        Runner.Run(3f);
        Assert.Equal("Map101", Play.Scene);
        Assert.Null(Runner.Find("Player/jiantou"));
    }

    [Fact]
    public void ALetterArrivesAfterLetterGoAndShowsInTheMailbox()
    {
        Play.ToHud();
        GameObject.Find("DataManager").SendMessage("LetterGo");
        // There is no letter at 19 s but one at 30 s, so it arrives in between. Its id falls in
        // 3001–3003 and its order number is 1.
        Runner.Run(19f);
        Assert.Empty(Play.Player.maildata);
        Runner.Run(11f);
        MailData letter = Play.Player.maildata.Single();
        Assert.InRange(letter.Id, 3001, 3003);
        Assert.Equal(1, letter.orderNum);
        Fixture("Mailbox", 9, 1);
        Runner.Run(0.1f);
        Play.Tap(Play.Tool);
        const string Mail = "Canvas/MailBoxPanel/Bg/Scroll View/Viewport/Content/Mail1";
        // The mailbox lists the letter under its StrHin text with a New marker. Opening it sets
        // the letter's state to 1.
        Assert.Equal(Tools.StrHin(letter.Id), Play.Text(Mail + "/Text"));
        Assert.NotNull(Runner.Find(Mail + "/New"));
        Play.Tap(Mail);
        Assert.Equal(Tools.StrHin(letter.Id), Play.Text("Canvas/MailPanel/Bg/Text"));
        Assert.Equal(1, letter.state);
    }

    [Fact]
    public void NoLetterComesPastSeven()
    {
        Play.ToHud();
        // Eight letters with order numbers 1 to 8 are already held, so LetterGo must add none
        // within 30 s.
        for (int i = 1; i <= 8; i++) Play.Player.maildata.Add(new MailData { Id = 3001, orderNum = i });
        GameObject.Find("DataManager").SendMessage("LetterGo");
        Runner.Run(30f);
        Assert.Equal(8, Play.Player.maildata.Count);
    }

    [Fact]
    public void SendEmailBTakesTheFreeIdAndAddsNoneWhenEveryIdIsHeld()
    {
        Play.ToHud();
        for (int id = 3001; id <= 3003; id++) Play.Player.maildata.Add(new MailData { Id = id });
        // With 3001–3003 held, the call adds 3004.
        DataManager._Instance.SendEmailB();
        Assert.Equal(3004, Play.Player.maildata.Last().Id);
        // A second call, with 3001–3004 held, runs on a background thread so that a hang fails the
        // five-second Join instead of blocking the run. It must return and add nothing, leaving
        // four letters.
        var send = new System.Threading.Thread(DataManager._Instance.SendEmailB) { IsBackground = true };
        send.Start();
        Assert.True(send.Join(5000));
        Assert.Equal(4, Play.Player.maildata.Count);
    }

    [Fact]
    public void SettingSailGivesTheShipWhichSinksTheAimedEnemy()
    {
        Play.ToHud();
        // The harbour needs a SailAi as well as its BuildAi fields. The tap then gives the player
        // a Ship child, leaves no HUD MailBtn to find and sets move speed to 2.
        Fixture("Harbour", 25, 1, 20).gameObject.AddComponent<SailAi>();
        Runner.Run(0.1f);
        Play.Tap(Play.Tool);
        Assert.NotNull(Runner.Find("Player/Ship"));
        Assert.Null(Runner.Find(Play.Hud + "MailBtn"));
        Assert.Equal(2, Play.Mover.speed);
        var enemy = new GameObject("Pirate") { tag = "Enemy" };
        // The enemy sits four units along x from the player, and the SaP tap must destroy it.
        enemy.transform.position = UiManager._Instance.player.transform.position + new Vector3(4, 0, 0);
        Play.Tap(Play.Hud + "SailBtn/SaP");
        Assert.True(enemy == null);
    }
}
