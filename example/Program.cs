// Example host: does the part of Unity's player that loads the game's scenes and presses its buttons.
// Starts at the main menu (or the scene named by the first argument), reads one command a line,
// runs a frame after each and prints the screen as text.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        string prefs = Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt";
        if (!Host.Start(args.Length > 0 ? args[0] : "mainmenu", prefs)) return;
        string line;
        while ((line = Console.ReadLine()) != null && Host.Run(line)) { }
    }
}

public static class Host
{
    const float Step = 0.1f;

    public static bool Start(string scene, string prefsFile)
    {
        Scenes.Register();
        if (!Engine.Start(scene, prefsFile)) return false;
        Frame();
        Print();
        return true;
    }

    // Runs one command; false once the game has ended.
    public static bool Run(string line)
    {
        var words = line.Trim().Split(' ', 2);
        string command = words[0], arg = words.Length > 1 ? words[1].Trim() : null;
        int frames = 1;
        if (command == "quit") return false;
        if (command == "escape") Engine.Press(KeyCode.Escape);
        else if (command == "gui") Engine.Click(arg);
        else if (command == "wait")
        {
            float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds);
            frames = (int)Math.Round(seconds / Step);
        }
        else if (command == "destroy")
        {
            var target = GameObject.Find(arg);
            if (!target)
            {
                Console.WriteLine("no object: " + arg);
                return true;
            }
            UnityEngine.Object.Destroy(target);
        }
        else if (!Press(command, arg)) return true;
        for (int i = 0; i < frames && !Engine.quit; i++) Frame();
        if (Engine.quit) return false;
        Print();
        return true;
    }

    // A scene loaded at the end of a frame is shown after its own first frame, as on a screen.
    static void Frame()
    {
        int loads = Engine.Loads;
        Engine.Frame(Step);
        if (Engine.Loads != loads && !Engine.quit) Engine.Frame(Step);
    }

    // Presses the scene's button wired to that public method of one of its scripts.
    static bool Press(string method, string arg)
    {
        foreach (var script in Engine.Objects.SelectMany(g => g.GetComponents<MonoBehaviour>()))
        {
            var m = script.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (m == null) continue;
            var parameters = m.GetParameters();
            var target = Engine.Objects.FirstOrDefault(g => g.name == arg);
            if (!target && parameters.Any(p => p.ParameterType == typeof(GameObject)))
            {
                Console.WriteLine("no object: " + arg);
                return false;
            }
            m.Invoke(script, parameters.Select(p => p.ParameterType == typeof(GameObject) ? target : (object)arg).ToArray());
            return true;
        }
        Console.WriteLine("no button calls " + method);
        return false;
    }

    public static void Print()
    {
        Console.WriteLine("== " + Application.loadedLevelName + " ==");
        foreach (var g in Engine.Objects.Where(g => g.transform.parent == null)) Print(g, "");
        if (Engine.Labels.Count > 0) Console.WriteLine("gui: " + string.Join(" ", Engine.Labels.Select(l => "[" + l + "]")));
    }

    static void Print(GameObject g, string indent)
    {
        if (!g.activeSelf) return;
        var t = g.transform;
        var text = g.GetComponent<Text>();
        var image = g.GetComponent<Image>();
        Console.WriteLine(indent + g.name
            + (text ? " \"" + text.text + "\"" : image && image.sprite ? " <" + image.sprite.name + ">" : "")
            + (t.position.magnitude > 0.001f ? " at " + t.position : "")
            + (t.eulerAngles.magnitude > 0.001f ? " turned " + t.eulerAngles : ""));
        foreach (var child in Engine.Objects.Where(c => c.transform.parent == t)) Print(child, indent + "  ");
    }
}
