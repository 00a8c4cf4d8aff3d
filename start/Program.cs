/*
 * Runs the game as a text console. It points PlayerPrefs at a file, registers the code-built
 * scenes, loads the first scene and runs one frame, then reads commands one line at a time. Each
 * line is split into at most three words and handed to Command, which drives Engine: click, type
 * into an input field, hold a key, run for a number of seconds, or print the active object tree
 * through Show. After each command, one more frame runs so its effects settle before the next line
 * is read.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The console start: loads the home scene, then takes one command a line and runs one frame after
/// each, until quit, the end of input or Application.Quit.
/// </summary>
public static class Program
{
    const string Usage = "commands: click NAME | type NAME TEXT | key Escape|Delete | wait SECONDS | show [NAME] | quit";

    public static void Main(string[] args)
    {
        // The first argument, if there is one, names the prefs file; otherwise a file in the
        // user's home folder is used.
        PlayerPrefs.UseFile(args.Length > 0 ? args[0]
            : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".bingo-prefs.txt"));
        Scenes.Register();
        Engine.LoadFirstScene();
        Engine.Frame();
        Console.WriteLine(Usage);
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            // The limit of 3 keeps the rest of the line, spaces included, in words[2], so "type
            // Field hello world" sets the text "hello world".
            var words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            if (words[0] == "quit") break;
            var answer = Command(words);
            if (answer != null) Console.WriteLine(answer);
            // A frame also runs after an unknown command, which only prints Usage.
            Engine.Frame();
        }
    }

    /// <summary>Carries out one command; returns what to tell the player.</summary>
    public static string Command(string[] words)
    {
        switch (words[0])
        {
            case "click" when words.Length > 1:
                return Engine.Click(words[1]);
            case "type" when words.Length > 1:
                // Only an active object that has an InputField counts, so a field under a hidden
                // panel gives the error line instead.
                var field = Engine.Objects.FirstOrDefault(g => g.name == words[1] && g.activeInHierarchy && g.GetComponent<InputField>() != null);
                if (field == null) return "no active input field " + words[1];
                field.GetComponent<InputField>().text = words.Length > 2 ? words[2] : "";
                return null;
            // A key or wait argument that fails to parse does not match its case, so it falls
            // through to default and prints Usage.
            case "key" when words.Length > 1 && Enum.TryParse(words[1], out KeyCode key):
                Engine.HoldKey(key);
                return null;
            case "wait" when words.Length > 1 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
                Engine.Run(seconds);
                return null;
            case "show":
                // With a name, every active object of that name becomes a root; without one, only
                // active top-level objects do.
                var roots = Engine.Objects.Where(g => g.activeInHierarchy && (words.Length > 1 ? g.name == words[1] : g.transform.parent == null));
                var shown = string.Join("\n", roots.Select(g => Show(g, 0)));
                return shown.Length > 0 ? shown : "no active object " + words[1];
            default:
                return Usage;
        }
    }

    /// <summary>An active object and its active children, indented, with their text, sprite, fill and button.</summary>
    static string Show(GameObject g, int depth)
    {
        var line = new string(' ', depth * 2) + g.name;
        var text = g.GetComponent<Text>();
        if (text != null) line += " \"" + text.text.Replace("\n", "\\n") + "\"";
        var image = g.GetComponent<Image>();
        if (image != null && image.enabled && image.sprite != null) line += " [" + image.sprite.name + "]";
        // A fill below 1 is printed with up to two decimals, so 0.333 shows as "fill 0.33" and 0
        // as "fill 0".
        if (image != null && image.fillAmount < 1) line += " fill " + image.fillAmount.ToString("0.##", CultureInfo.InvariantCulture);
        var button = g.GetComponent<Button>();
        if (button != null) line += button.interactable ? " (button)" : " (button, off)";
        // The parent is active here, so filtering children by activeSelf keeps the printed tree to
        // active objects only.
        var children = Enumerable.Range(0, g.transform.childCount).Select(i => g.transform.GetChild(i).gameObject).Where(c => c.activeSelf);
        return string.Join("\n", new[] { line }.Concat(children.Select(c => Show(c, depth + 1))));
    }
}
