/*
 * Drives the game from the console: each typed line becomes a call on the live scene's UI
 * components, the round's touch actions, the held keys or Host's loop, and Show prints the screen
 * back as text. Start must come first, because it empties Host and picks the prefs file before the
 * scenes are registered and scene 0 is built. Do wraps Command and runs one frame after each
 * successful player action. That frame lets state the action only sets, such as GUI.click or a
 * queued scene load, take effect before the next command.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's start: plays Unity's part on the stand-in. It registers the scenes, opens the menu and
/// passes on what the player types, one command a line.
/// </summary>
public static class Game
{
    const string Help = "commands: run [N] | click NAME | press NAME | release NAME | hold KEY | let KEY | toggle NAME"
        + " | slide NAME VALUE | send OBJECT METHOD | scene N | show | prefs | quit   (keys: up down left right space)";

    public static void Main(string[] args)
    {
        Console.OutputEncoding = Encoding.UTF8;
        Start("game.prefs");
        Console.WriteLine(Help);
        // One frame runs before the first Show, so every menu script has had its Start and the GUI
        // buttons drawn in OnGUI are listed.
        Host.Frame();
        Console.Write(Do("show"));
        // Reading stops at end of input or on a line that is just quit, which Command itself would
        // report as unknown.
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit") Console.Write(Do(line));
    }

    /// <summary>Opens the menu on the saved values of the file, or on new ones in memory when it is null.</summary>
    public static void Start(string prefsFile)
    {
        Host.Reset();
        PlayerPrefs.Use(prefsFile);
        Scenes.Register();
        Host.Load(0);
    }

    /// <summary>Carries out one command and returns what it shows; what the player does takes a frame.</summary>
    public static string Do(string line)
    {
        string shown = Command(line);
        // Every error message is non-empty, so a failed action costs no frame. run advances frames
        // itself, hold and let are only read in the next frame anyway, and scene loads at once, so
        // none of them is listed.
        if (shown == "" && new[] { "click", "press", "release", "toggle", "slide", "send" }.Contains(line.Trim().Split(' ')[0])) Host.Frame();
        return shown;
    }

    static string Command(string line)
    {
        string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        string arg = w.Length > 1 ? w[1] : null;
        int n;
        switch (w.Length == 0 ? "" : w[0])
        {
            case "": return "";
            case "run":
                n = 1;
                // run alone runs one frame and run 5 runs five; run 0, run -2 or run x run none
                // and give the message.
                if (arg != null && (!int.TryParse(arg, out n) || n < 1)) return "run takes a number of frames\n";
                Host.Frames(n);
                return "";
            case "click": return Click(arg);
            case "press":
            case "release":
                // Scenes.Touch is filled only by a round and emptied by each scene's managers.
                // Element 0 of the pair is the press action and element 1 the release.
                if (arg == null || !Scenes.Touch.ContainsKey(arg) || !GameObject.Find(arg)) return "no touch button " + arg + " here\n";
                Scenes.Touch[arg][w[0] == "press" ? 0 : 1]();
                return "";
            case "hold":
            case "let":
                if (!new[] { "up", "down", "left", "right", "space" }.Contains(arg)) return "no key " + arg + "\n";
                if (w[0] == "hold") Input.Hold(arg); else Input.Release(arg);
                return "";
            case "toggle":
                Toggle toggle = Widget<Toggle>(arg);
                if (toggle == null) return "no toggle " + arg + " here\n";
                toggle.isOn = !toggle.isOn;
                return "";
            case "slide":
                Slider slider = Widget<Slider>(arg);
                // The invariant culture parses 0.5 the same on every locale; the value is then
                // clamped, so slide Music 1.7 sets 1 and slide Music -3 sets 0.
                if (slider == null || w.Length < 3 || !float.TryParse(w[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float value)) return "slide takes a slider here and a value\n";
                slider.value = Math.Max(0, Math.Min(1, value));
                return "";
            case "send":
                GameObject target = GameObject.Find(arg ?? "");
                if (target == null || w.Length < 3) return "send takes an object here and a method\n";
                target.SendMessage(w[2]);
                return "";
            case "scene":
                // The scene is built at once, not at the end of a frame as an
                // Application.LoadLevel request is; an unparsed or unregistered number gives the
                // message.
                if (!int.TryParse(arg, out n) || Host.SceneName(n) == null) return "no scene " + arg + "\n";
                Host.Load(n);
                return "";
            case "show": return Show();
            case "prefs": return string.Concat(PlayerPrefs.Keys.Select(k => PlayerPrefs.Show(k) + "\n"));
            default: return "unknown command: " + line.Trim() + "\n" + Help + "\n";
        }
    }

    static T Widget<T>(string name) where T : Component
    {
        // Returns the first live, active object of this name that has a T; same-named objects
        // without one are skipped, and null means there is none.
        return Host.Live().Where(g => g.name == name && g.activeInHierarchy).Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
    }

    /// <summary>Presses a UI button by its object's name, when it can be pressed, or else a GUI button by its label.</summary>
    static string Click(string name)
    {
        Button button = Widget<Button>(name);
        if (button != null)
        {
            if (!button.interactable) return name + " can't be pressed now\n";
            button.onClick.Invoke();
            return "";
        }
        // Otherwise the name must be the label of a GUI button drawn in the last OnGUI pass.
        // GUI.click is read during the frame that Do then runs, and Host clears it after that
        // frame's OnGUI.
        if (!GUI.shown.Contains(name)) return "no button " + name + " here\n";
        GUI.click = name;
        return "";
    }

    /// <summary>The screen as text: the scene, each active Text and widget, GUI buttons and tagged objects.</summary>
    public static string Show()
    {
        var s = new StringBuilder("scene " + Application.loadedLevel + " " + Host.SceneName(Application.loadedLevel) + "\n");
        foreach (GameObject g in Host.Live().Where(g => g.activeInHierarchy))
        {
            Text text = g.GetComponent<Text>();
            Button button = g.GetComponent<Button>();
            if (button != null) s.Append("  [" + g.name + "]" + (button.interactable ? "" : " (off)") + (text != null ? " " + text.text : "") + "\n");
            else if (text != null && text.text != "") s.Append("  " + g.name + ": " + text.text.Replace("\n", " / ") + (text.color == Color.white ? " (white)" : "") + "\n");
            if (g.GetComponent<Toggle>() != null) s.Append("  toggle " + g.name + ": " + (g.GetComponent<Toggle>().isOn ? "on" : "off") + "\n");
            if (g.GetComponent<Slider>() != null) s.Append("  slider " + g.name + ": " + g.GetComponent<Slider>().value + "\n");
            if (Scenes.Touch.ContainsKey(g.name)) s.Append("  touch " + g.name + "\n");
            if (g.GetComponent<WP8PopupBase>() is WP8PopupBase popup) s.Append("  pop-up " + g.name + ": " + popup.title + " / " + popup.message + "\n");
        }
        foreach (string label in GUI.shown) s.Append("  gui [" + label + "]\n");
        // A tag with more than six objects prints only its count, so a board of 40 bricks shows
        // brick: 40 objects instead of 40 positions.
        foreach (var tag in Host.Live().Where(g => g.activeInHierarchy && g.tag != "Untagged").GroupBy(g => g.tag))
            s.Append("  " + tag.Key + ": " + (tag.Count() > 6 ? tag.Count() + " objects" : string.Join(", ", tag.Select(g => g.name + " " + g.transform.position))) + "\n");
        return s.ToString();
    }
}
