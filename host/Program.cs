using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Does Unity's part: lays out the first scene (DataManager with TDGADemoScript, and UiManager),
/// runs the player loop, and turns the commands typed on standard input into input, one a line,
/// running one frame after each; the end of the input quits as `quit` does.
/// </summary>
public static class Program
{
    public static void Main()
    {
        FirstScene();
        string line;
        while (!Runner.HasQuit && (line = Console.ReadLine()) != null)
        {
            try
            {
                if (!Command(line.Trim()))
                {
                    break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
            Runner.Frame();
        }
        // The input has ended: the game quits as on quit.
        if (!Runner.HasQuit)
        {
            Command("quit");
        }
    }

    /// <summary>
    /// The first scene, as Unity would load it: DataManager with TDGADemoScript beside it, and
    /// UiManager, then the first frame.
    /// </summary>
    public static void FirstScene()
    {
        Runner.Reset("Start");
        GameObject data = new GameObject("DataManager");
        data.AddComponent<DataManager>();
        data.AddComponent<TDGADemoScript>();
        new GameObject("UiManager").AddComponent<UiManager>();
        Runner.Frame();
    }

    static float Number(string s)
    {
        return float.Parse(s, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Runs one command; false on quit.
    /// </summary>
    static bool Command(string line)
    {
        string[] w = line.Split(new[] { ' ' }, 2);
        string rest = w.Length > 1 ? w[1] : "";
        string[] args = rest.Split(' ');
        switch (w[0])
        {
            case "":
                return true;
            case "tap":
                Runner.Tap(rest);
                return true;
            case "press":
                Runner.Press(rest);
                return true;
            case "release":
                Runner.Release(rest);
                return true;
            case "drag":
                Runner.Drag(string.Join(" ", args, 0, args.Length - 2), Number(args[args.Length - 2]), Number(args[args.Length - 1]));
                return true;
            case "type":
                Runner.Type(args[0], rest.Substring(args[0].Length).Trim());
                return true;
            case "slide":
                Runner.Slide(string.Join(" ", args, 0, args.Length - 1), Number(args[args.Length - 1]));
                return true;
            case "send":
                GameObject.Find(args[0]).SendMessage(args[1]);
                return true;
            case "wait":
                Runner.Run(Number(rest));
                return true;
            case "show":
                foreach (string text in Runner.Texts("Canvas"))
                {
                    Console.WriteLine(text);
                }
                return true;
            case "quit":
                Application.Quit();
                Runner.Frame();
                return false;
            default:
                Console.WriteLine("error: unknown command " + w[0]);
                return true;
        }
    }
}
