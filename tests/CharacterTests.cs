/*
 * Each test starts on the HUD, changes the account through Play.Player or Play.Archive, taps
 * panels open and checks their texts, the archive and hints. Sleep and the guide also run game
 * time. The ad test captures console output to read the log.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Equipment, the account panel, talents, sleep, the guide and the ads.</summary>
public class CharacterTests
{
    const string Equip = "Canvas/EquipPanel/Bg/Scroll View/Viewport/Content/";

    /// <summary>
    /// Weapon 2 with State 2 can be equipped: it sets Weapon and WeaponType to 2 and the HUD tool
    /// sprite to "302". Weapon 3 with State 1 is refused with a hint, and Weapon stays 2.
    /// </summary>
    [Fact]
    public void EquippingAnOwnedWeaponChangesTheHudIconAndOneNotOwnedIsRefused()
    {
        Play.ToHud();
        Play.Player.AcctonWeapon.Add(new AcctonWeapon { Id = 2, State = 2 });
        Play.Player.AcctonWeapon.Add(new AcctonWeapon { Id = 3, State = 1 });
        Play.Tap(Play.Hud + "MailBtn/EquipBtn");
        Play.Tap(Equip + "Equip1_2");
        Assert.Equal(2, Play.Archive.Weapon);
        Assert.Equal(2, Play.Archive.WeaponType);
        Assert.Equal("302", Runner.Find(Play.Hud + "MailBtn/ToolProp").GetComponent<UnityEngine.UI.Image>().sprite.name);
        Play.Tap(Equip + "Equip1_3");
        Assert.Contains("还没有得到", Play.Hints);
        Assert.Equal(2, Play.Archive.Weapon);
    }

    [Fact]
    public void ThePlayerButtonShowsTheAccount()
    {
        Play.ToHud();
        Play.Tap(Play.Hud + "PlayerBtn");
        Assert.Equal("旅人", Play.Text("Canvas/AccoutDesPanel/Bg/Title"));
        Assert.Equal("等级 1", Play.Text("Canvas/AccoutDesPanel/Bg/Lv"));
        Assert.Equal("木剑", Play.Text("Canvas/AccoutDesPanel/Bg/Weapon"));
        Play.Tap("Canvas/AccoutDesPanel/Bg/BackBtn");
        // The panel is closed and reopened after LV changes, so its level text reads the archive
        // each time it opens.
        Play.Archive.LV = 2;
        Play.Tap(Play.Hud + "PlayerBtn");
        Assert.Equal("等级 2", Play.Text("Canvas/AccoutDesPanel/Bg/Lv"));
    }

    [Fact]
    public void TalentTabsListTheirTalentsWithTheirLevels()
    {
        Play.ToHud();
        // Only talent 2 has a record, at level 3. Switching to Type2 lists talent 3 at level 0 and
        // removes Talent2 from the list.
        Play.Player.Talentdata.Add(new TalentData { ID = 2, Lv = 3 });
        Play.Tap(Play.Hud + "Talent");
        const string List = "Canvas/TalentPanel/Bg/Scroll View/Viewport/Content/";
        Assert.Equal("采矿 等级3", Play.Text(List + "Talent2/Text"));
        Play.Tap("Canvas/TalentPanel/Bg/Type/Type2");
        Assert.Equal("烹饪 等级0", Play.Text(List + "Talent3/Text"));
        Assert.Null(Runner.Find(List + "Talent2"));
    }

    [Fact]
    public void TheDiaryListsTheGuideStepsDone()
    {
        Play.ToHud();
        // With GuideId 4 the diary goes up to Diary3 and has no Diary4, so the current step is not
        // listed.
        Play.Archive.GuideId = 4;
        Play.Tap(Play.Hud + "Diary");
        const string List = "Canvas/DiaryPanel/Bg/Scroll View/Viewport/Content/";
        Assert.Equal("第一课", Play.Text(List + "Diary3/Text"));
        Assert.Null(Runner.Find(List + "Diary4"));
    }

    [Fact]
    public void SleepingRestoresPowerToFullThenThePlayerWakes()
    {
        Play.ToHud();
        BuildAi bed = Play.InFront<BuildAi>("Bed");
        bed.Type = 5;
        SleepTree tree = bed.gameObject.AddComponent<SleepTree>();
        // Power starts at 91 and is expected to reach 95 after 2.1 s of sleep. After 3 more
        // seconds it is capped at 100 with the "full" hint. The main panel is hidden while
        // sleeping, and the second SleepBtn tap wakes the player and brings it back.
        Play.Archive.PlayerPower = 91;
        Runner.Run(0.1f);
        Play.Tap(Play.Tool);
        Play.Tap("Canvas/SleepPanel/SleepBtn");
        Assert.True(tree.isSleep);
        Assert.Null(Runner.Find("Canvas/MainPanel"));
        Runner.Run(2.1f);
        Assert.Equal(95, Play.Archive.PlayerPower);
        Runner.Run(3f);
        Assert.Equal(100, Play.Archive.PlayerPower);
        Assert.Contains("体力已满", Play.Hints);
        Play.Tap("Canvas/SleepPanel/SleepBtn");
        Assert.False(tree.isSleep);
        Assert.False(UiManager._Instance.isSleepNow);
        Assert.NotNull(Runner.Find("Canvas/MainPanel"));
        Assert.Null(Runner.Find("Canvas/SleepPanel"));
    }

    [Fact]
    public void AGuideStepCompletesAndTheNextIsShownAndSaved()
    {
        Play.ToHud();
        // Refresh redraws the HUD so that it shows step 3's lesson. Gathering from tree 11 with
        // ToilId 2 completes that step and moves GuideId to 4 at once. After 0.6 s the HUD shows
        // the next lesson with progress "[1/5]", the build-button hand and the player arrow, and
        // the save holds GuideId 4.
        Play.Archive.GuideId = 3;
        Play.Main.Refresh();
        Assert.Equal("第一课", Play.Text(Play.Hud + "Diary/Te"));
        BotanyInteraction tree = Play.InFront<BotanyInteraction>("Tree");
        tree.Id = 11;
        tree.ToilId = 2;
        tree.PlantKind = true;
        Runner.Run(0.1f);
        Play.Tap(Play.Tool);
        Assert.Contains("指引完成", Play.Hints);
        Assert.Equal(4, Play.Archive.GuideId);
        Runner.Run(0.6f);
        Assert.Equal("第二课", Play.Text(Play.Hud + "Diary/Te"));
        Assert.Equal("升到五级[1/5]", Play.Text(Play.Hud + "Diary/Tp"));
        Assert.NotNull(Runner.Find(Play.Hud + "BuildBtn/Shouz"));
        Assert.NotNull(Runner.Find("Player/jiantou").GetComponent<PlayerJT>());
        Assert.Contains("\"GuideId\":4", File.ReadAllText(Play.SaveFile));
    }

    [Fact]
    public void TheDreamAdAnswersThatNoAdIsAvailable()
    {
        Play.ToHud();
        // Console output is captured to read the ad log, and the finally block restores it even if
        // the tap throws. Without that, later tests' output would go on into this writer.
        TextWriter console = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        try
        {
            Play.Tap(Play.Hud + "DAsleep");
        }
        finally
        {
            Console.SetOut(console);
        }
        // dreamType is set to 8 although no ad plays, and Gold is expected at 200.
        Assert.Equal(8, UiManager._Instance.dreamType);
        Assert.Contains("no ad is available", log.ToString());
        Assert.Equal(200, Play.Archive.Gold);
    }
}
