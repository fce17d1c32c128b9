using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Starts the game as host/ does, on a fresh save folder, and drives it to the HUD.
/// </summary>
static class Play
{
    public const string Hud = "Canvas/MainPanel/Bg/";

    /// <summary>The HUD's action button, which acts on what the player faces.</summary>
    public const string Tool = Hud + "MailBtn/Tool";

    static readonly string save = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

    static Play()
    {
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", save);
    }

    public static string SaveFile { get { return Path.Combine(save, "Accout.txt"); } }

    /// <summary>The first scene, with the saved account kept unless fresh.</summary>
    public static void Start(bool fresh = true)
    {
        Directory.CreateDirectory(save);
        if (fresh) File.Delete(SaveFile);
        Program.FirstScene();
    }

    /// <summary>Chooses the first server, enters and waits until the main scene shows its HUD.</summary>
    public static void ToHud(bool fresh = true)
    {
        Start(fresh);
        Tap("Canvas/SelectServerPanel/Bg/Select");
        Tap("Canvas/SelectPanel/Bg/Scroll View/Viewport/Content/RegisterItem(Clone)");
        Tap("Canvas/SelectServerPanel/Bg/Enter");
        Runner.Run(3f);
    }

    /// <summary>Taps, then runs one frame, as host/ does after each command.</summary>
    public static void Tap(string path)
    {
        Runner.Tap(path);
        Runner.Frame();
    }

    /// <summary>An object of the map, with a box collider, just in front of the player.</summary>
    public static GameObject InFront(string name)
    {
        var g = new GameObject(name);
        g.AddComponent<BoxCollider>();
        g.AddComponent<AudioSource>();
        Transform p = UiManager._Instance.player.transform;
        g.transform.position = p.position + p.forward * 1.5f;
        return g;
    }

    /// <summary>An object of the map in front of the player, carrying T.</summary>
    public static T InFront<T>(string name) where T : Component
    {
        return InFront(name).AddComponent<T>();
    }

    /// <summary>
    /// A placed building of the player's just in front (its object under a root at the recorded
    /// place), with its record.
    /// </summary>
    public static Architecture Building(string name, int type, int id, int category, int grid)
    {
        GameObject root = new GameObject(name + "Root");
        GameObject building = InFront(name);
        root.transform.position = building.transform.position;
        building.transform.SetParent(root.transform);
        ObjectControlManager control = building.AddComponent<ObjectControlManager>();
        control.type = type;
        control.Id = id;
        control.Category = category;
        var record = new Architecture { ID = id, x = root.transform.position.x, y = root.transform.position.y, z = root.transform.position.z, Grid = grid };
        Player.PlayerArchitecture.Add(record);
        return record;
    }

    /// <summary>The texts of the hint toasts on screen.</summary>
    public static string Hints { get { return string.Join(" ", Runner.Texts("Canvas").Where(t => t.StartsWith("Canvas/HintPanel"))); } }

    public static PlayerMoveAi Mover { get { return UiManager._Instance.player.GetComponent<PlayerMoveAi>(); } }

    public static string Text(string path) { return Runner.Find(path).GetComponent<UnityEngine.UI.Text>().text; }

    public static Data Player { get { return UiManager._Instance.playerdata; } }

    public static Archive Archive { get { return UiManager._Instance.playerdata.AcctonArchive[0]; } }

    public static MainPanelCtrl Main { get { return UiManager._Instance.MainPanelManager.MainPanelctrl; } }

    public static string Scene { get { return SceneManager.GetActiveScene().name; } }
}
