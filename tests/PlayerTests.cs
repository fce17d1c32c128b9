/*
 * Exercises the player's own controls on the main map: moving, camera spin, gathering, fighting,
 * fishing, riding, crouching, shortcuts, bow aiming, portals and the sun-driven lamp. Each test
 * starts a fresh account with Play.ToHud and sets archive fields directly to reach the case it
 * needs. A placed object is given a tenth of a second to be noticed. After that, Play.Main.Opt
 * shows what kind of thing is faced, and the Tool button acts on it.
 */
using UnityEngine;
using Xunit;

/// <summary>The player in the world: moving, facing, gathering, fighting, fishing, riding and the HUD's own actions.</summary>
public class PlayerTests
{

    /// <summary>
    /// A tree with Id 11 placed in front of the player. The short run lets it become the faced
    /// object.
    /// </summary>
    static BotanyInteraction Tree()
    {
        BotanyInteraction tree = Play.InFront<BotanyInteraction>("Tree");
        tree.Id = 11;
        tree.ToilId = 1;
        tree.PlantKind = true;
        Runner.Run(0.1f);
        return tree;
    }

    [Fact]
    public void TheJoystickMovesThePlayerUpTheScreen()
    {
        Play.ToHud();
        Vector3 start = UiManager._Instance.player.transform.position;
        // Pushes the stick straight up the screen for one second, which shows up as negative x and
        // negative z in the world.
        Runner.Drag(Play.Hud + "Joystick", 0, 1);
        Runner.Run(1f);
        Runner.Release(Play.Hud + "Joystick");
        // The half second after release falls inside the measured span, so the distance range
        // covers both the push and any drift after it.
        Runner.Run(0.5f);
        Vector3 moved = UiManager._Instance.player.transform.position - start;
        Assert.InRange(moved.magnitude, 4.8f, 5.2f);
        Assert.True(moved.x < 0 && moved.z < 0);
    }

    [Fact]
    public void TheSpunViewFollowsThePlayerUntilRenewed()
    {
        Play.ToHud();
        Transform camera = Camera.main.transform;
        Play.Tap(Play.Hud + "SpinBtn");
        // Unity's Vector3 equality compares within a small tolerance, so these exact-looking
        // positions still allow float rounding.
        Assert.True(camera.position == new Vector3(53.863f, 30, 25.583f));
        Runner.Drag(Play.Hud + "Joystick", 1, 0);
        Runner.Run(0.5f);
        Runner.Release(Play.Hud + "Joystick");
        // While spun, the camera keeps the offset (13.863, 30, -14.417) from the moving player.
        // RenewBtn restores the offset (13.863, 30, 13.863).
        Assert.True(camera.position - UiManager._Instance.player.transform.position == new Vector3(13.863f, 30, -14.417f));
        Play.Tap(Play.Hud + "RenewBtn");
        Assert.True(camera.position - UiManager._Instance.player.transform.position == new Vector3(13.863f, 30, 13.863f));
    }

    [Fact]
    public void FacingATreeLetsTheToolGatherUntilItFalls()
    {
        Play.ToHud();
        BotanyInteraction tree = Tree();
        // Opt 2 marks a faced tree, against 1 for an enemy and 0 for nothing faced.
        Assert.Equal(2, Play.Main.Opt);
        // Three taps fell the tree. They gather six of item 1, leave power at 85 and bring level 2
        // with 20 experience toward 200.
        for (int i = 0; i < 3; i++) Play.Tap(Play.Tool);
        Assert.Equal(6, Tools.NowPropNum(1));
        Assert.Equal(85, Play.Archive.PlayerPower);
        Assert.Equal(2, Play.Archive.LV);
        Assert.Equal(20, Play.Archive.Exp);
        Assert.Equal(200, Play.Archive.MaxExp);
        Assert.True(tree == null);
        Assert.Equal(0, Play.Main.Opt);
    }

    [Fact]
    public void GatheringIsRefusedWithoutPowerOrTheTool()
    {
        Play.ToHud();
        BotanyInteraction tree = Tree();
        // Power 4 is too little for a tap, and with the tool removed the tap is refused again.
        // TimesNumber stays at 3, the number of taps that felled the tree in the test above.
        Play.Archive.PlayerPower = 4;
        Play.Tap(Play.Tool);
        Assert.Contains("体力不足", Play.Hints);
        Play.Archive.PlayerPower = 100;
        Play.Archive.Tool = 0;
        Play.Tap(Play.Tool);
        Assert.Contains("没有合适的工具", Play.Hints);
        Assert.Equal(0, Tools.NowPropNum(1));
        Assert.Equal(3, tree.TimesNumber);
    }

    [Fact]
    public void AnEnemyFallsToAnAttack()
    {
        Play.ToHud();
        GameObject enemy = Play.InFront("Wolf");
        enemy.tag = "Enemy";
        Runner.Run(0.1f);
        // An object tagged Enemy turns Opt to 1. The tap starts an attack, and within 0.6 s the
        // enemy is destroyed and the player is back to Normal.
        Assert.Equal(1, Play.Main.Opt);
        Play.Tap(Play.Tool);
        Assert.Equal(Switch.Fight_Attack, Play.Mover.switcher);
        Runner.Run(0.6f);
        Assert.True(enemy == null);
        Assert.Equal(Switch.Normal, Play.Mover.switcher);
    }

    [Fact]
    public void FishingCastsWaitsForABiteAndReelsItIn()
    {
        Play.ToHud();
        BuildAi pond = Play.InFront<BuildAi>("Pond");
        pond.Type = 11;
        pond.Id = 7;
        Runner.Run(0.1f);
        Play.Tap(Play.Tool);
        // fish is 1 after the cast, 2 on a bite, 3 once reeled in with one of item 3, and 0 again
        // 1.1 s later.
        Assert.Equal(1, Play.Main.fish);
        // Polls in tenths of a second, for up to six seconds, for the bite.
        for (int i = 0; i < 60 && Play.Main.fish == 1; i++) Runner.Run(0.1f);
        Assert.Equal(2, Play.Main.fish);
        Play.Tap(Play.Tool);
        Assert.Equal(3, Play.Main.fish);
        Assert.Equal(1, Tools.NowPropNum(3));
        Runner.Run(1.1f);
        Assert.Equal(0, Play.Main.fish);
    }

    [Fact]
    public void RidingNeedsAMountAndAMapThatAllowsIt()
    {
        Play.ToHud();
        // Without a mount, the Ride tap opens AccoutDesPanel instead. With Car set to 1 it mounts
        // the player at speed 10.
        Play.Tap(Play.Hud + "MailBtn/Ride");
        Assert.NotNull(Runner.Find("Canvas/AccoutDesPanel"));
        Play.Archive.Car = 1;
        Play.Tap(Play.Hud + "MailBtn/Ride");
        Assert.Equal(1, UiManager._Instance.isplayerMount);
        Assert.Equal(10, Play.Mover.speed);
        // One more Ride tap comes before the map change. On Map101 riding is refused with a hint
        // and isplayerMount is 0.
        Play.Tap(Play.Hud + "MailBtn/Ride");
        Tools.MapInto(3);
        Runner.Run(3f);
        Assert.Equal("Map101", Play.Scene);
        Play.Tap(Play.Hud + "MailBtn/Ride");
        Assert.Contains("这里不能骑乘", Play.Hints);
        Assert.Equal(0, UiManager._Instance.isplayerMount);
    }

    [Fact]
    public void TheSkillButtonCrouchesAndStandsUp()
    {
        Play.ToHud();
        Play.Tap(Play.Hud + "SkillBtn");
        Assert.Equal(Switch.Crouch, Play.Mover.switcher);
        Play.Tap(Play.Hud + "SkillBtn");
        Assert.Equal(Switch.Normal, Play.Mover.switcher);
    }

    [Fact]
    public void AShortcutUsesItsItemAndAnEmptyOneSaysSo()
    {
        Play.ToHud();
        Tools.PlayerGatherTWO(2, 3);
        Play.Archive.PlayerPower = 50;
        // Shortcut A holds item 2. Using it takes one of three and adds 10 power, from 50 to 60,
        // and its label shows the 2 left.
        Play.Archive.ShortcutA = 2;
        Play.Tap(Play.Hud + "MailBtn/Shortcut_A");
        Assert.Equal(2, Tools.NowPropNum(2));
        Assert.Equal(60, Play.Archive.PlayerPower);
        Assert.Equal("2", Play.Text(Play.Hud + "MailBtn/Shortcut_A/Text"));
        // Shortcut B was never set, so it reports an empty slot.
        Play.Tap(Play.Hud + "MailBtn/Shortcut_B");
        Assert.Contains("快捷栏是空的", Play.Hints);
    }

    [Fact]
    public void HoldingTheToolWithABowDrawsTheAimLine()
    {
        Play.ToHud();
        Play.Archive.Weapon = 2;
        // Holding Tool with weapon 2 for one second builds longPress to about 5. The aim line then
        // runs that far from the player.
        Runner.Press(Play.Tool);
        Runner.Run(1f);
        Runner.Release(Play.Tool);
        LineRenderer laser = Play.Mover.Laser;
        Assert.True(laser.enabled);
        Assert.InRange(Play.Main.longPress, 4.5f, 5.5f);
        Vector3 p = UiManager._Instance.player.transform.position;
        Assert.Equal(p, laser.GetPosition(0));
        // Checked to three decimal places, since the end point comes from float math.
        Assert.Equal(Play.Main.longPress, Vector3.Distance(p, laser.GetPosition(1)), 3);
    }

    [Fact]
    public void APortalTakesThePlayerToItsMap()
    {
        Play.ToHud();
        BuildAi portal = Play.InFront<BuildAi>("Portal");
        // Portal type 6 with Id 2 leads to map 200. The player arrives at (20, 0, 20), where the
        // HUD has no BuildBtn.
        portal.Type = 6;
        portal.Id = 2;
        Runner.Run(0.1f);
        Play.Tap(Play.Tool);
        Runner.Run(3f);
        Assert.Equal("Map200", Play.Scene);
        Assert.Equal(200, Play.Player.MapId);
        Assert.Equal(new Vector3(20, 0, 20), UiManager._Instance.player.transform.position);
        Assert.Null(Runner.Find(Play.Hud + "BuildBtn"));
    }

    [Fact]
    public void TheNightLampFollowsTheSun()
    {
        Play.ToHud();
        Light lamp = UiManager._Instance.player.transform.Find("Li").GetComponent<Light>();
        // At sky 200 the lamp is off. At 228 it is about 2 after one physics step and reaches 4
        // within 20 s.
        DataManager._Instance.sun.GetComponent<sunMove>().sky = 200;
        Runner.Run(1f);
        Assert.Equal(0f, lamp.intensity);
        DataManager._Instance.sun.GetComponent<sunMove>().sky = 228;
        Runner.Run(Time.fixedDeltaTime);
        Assert.InRange(lamp.intensity, 1.9f, 2.1f);
        Runner.Run(20f);
        Assert.Equal(4f, lamp.intensity);
    }
}
