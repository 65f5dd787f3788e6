// Runs the game: the engine's part (scene list, frame loop, input) read from standard input.
//   dotnet run --project host -- --data DIR [--step SECONDS]
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Seconds of game time for each Engine.Frame call. The default is 0.05, and --step overrides
    /// it, parsed with the invariant culture so that "0.1" reads the same under any locale.
    /// </summary>
    static float step = 0.05f;
    /// <summary>
    /// Starts at -1 so that the first Report always prints the scene, since Engine.SceneIndex is
    /// compared against it.
    /// </summary>
    static int lastScene = -1;
    /// <summary>
    /// Cleared whenever the scene changes, so a state text equal to the previous scene's is still
    /// printed in the new scene.
    /// </summary>
    static string lastState;

    public static int Main(string[] args)
    {
        string data = "data";
        // The bound i + 1 < args.Length guarantees every flag has a following value; a trailing
        // "--step" with nothing after it is ignored and step stays 0.05.
        for (int i = 0; i + 1 < args.Length; i++)
        {
            if (args[i] == "--data") data = args[i + 1];
            if (args[i] == "--step") step = float.Parse(args[i + 1], CultureInfo.InvariantCulture);
        }
        // Creates the data directory if it is missing; Start then gets the absolute path, not the
        // relative one.
        Directory.CreateDirectory(data);
        Start(Path.GetFullPath(data));
        // Prints the starting scene and state before any command is read.
        Report();

        string line;
        // QuitRequested is checked before each read, so after "quit" or a quit from inside the
        // game no further line is consumed.
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // Blank lines and lines whose first word starts with # are skipped as comments.
            if (words.Length == 0 || words[0].StartsWith("#")) continue;
            // The trimmed full line is passed along because "type" needs the text with its inner
            // spaces kept. A throwing command prints its innermost exception and stack, and the
            // loop continues with the next line.
            try { Command(words, line.Trim()); }
            catch (Exception e) { Console.WriteLine($"error: {e.GetBaseException().GetType().Name}: {e.GetBaseException().Message}"); Console.WriteLine(e.GetBaseException().StackTrace); }
        }
        Console.WriteLine(Engine.QuitRequested ? "the game quit" : "end of input");
        return 0;
    }

    /// <summary>Starts the game at scene index 0 with the player files in <paramref name="dataPath"/>.</summary>
    public static void Start(string dataPath)
    {
        Application.persistentDataPath = dataPath;
        Engine.SceneBuilder = Scenes.Build;
        // The data path and scene builder are set first, so LoadScene(0) already runs with both in
        // place.
        Engine.LoadScene(0);
    }

    public static void Frames(int n)
    {
        // Each frame advances by step and then reports; n <= 0 runs none, and a quit stops the
        // remaining frames.
        for (int i = 0; i < n && !Engine.QuitRequested; i++)
        {
            Engine.Frame(step);
            Report();
        }
    }

    /// <summary>
    /// A missing argument, e.g. "frames" alone, throws on w[1]; Main catches and prints it. Input
    /// commands end with Frames(1) so the game sees the change.
    /// </summary>
    static void Command(string[] w, string line)
    {
        switch (w[0])
        {
            case "frames": Frames(int.Parse(w[1])); break;
            case "mouse":
                // Takes world coordinates only with exactly three words and a numeric second word:
                // "mouse 10 -20" goes to (10, -20, 0). Otherwise w[1] names an object, and any
                // third word is ignored.
                if (w.Length == 3 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float x))
                    MoveMouse(new Vector3(x, float.Parse(w[2], CultureInfo.InvariantCulture), 0f));
                else
                {
                    GameObject target = Find(w[1]);
                    // Returning here skips the frame, so nothing advances for an unknown name.
                    if (target == null) { Console.WriteLine($"no active object {w[1]}"); return; }
                    MoveMouse(target.transform.position);
                }
                Frames(1);
                break;
            // Down for one frame, then up for one frame, so the game sees both transitions.
            case "click": Input.SetMouseButton(true); Frames(1); Input.SetMouseButton(false); Frames(1); break;
            // press and release leave the button state across commands, so a drag is press, mouse,
            // release.
            case "press": Input.SetMouseButton(true); Frames(1); break;
            case "release": Input.SetMouseButton(false); Frames(1); break;
            case "type": Input.Type(line.Substring(line.IndexOf(' ') + 1)); Frames(1); break;
            // Only "enter" and "backspace" are mapped to control characters; any other word is
            // typed as written.
            case "key": Input.Type(w[1] == "enter" ? "\n" : w[1] == "backspace" ? "\b" : w[1]); Frames(1); break;
            case "show": Show(w.Length > 1 ? w[1] : null); break;
            case "quit": Engine.QuitRequested = true; break;
            default: Console.WriteLine($"unknown command {w[0]}"); break;
        }
    }

    /// <summary>
    /// Input.mousePosition holds screen coordinates, so the world point goes through the main
    /// camera first.
    /// </summary>
    static void MoveMouse(Vector3 world) => Input.mousePosition = Camera.main.WorldToScreenPoint(world);

    /// <summary>The active object of that name, else the first whose name starts with it.</summary>
    public static GameObject Find(string name)
    {
        var active = Engine.Objects.Where(g => g.activeInHierarchy).ToList();
        // An exact name wins over a prefix match, and ties go to Engine.Objects order: with
        // "Play2" before "Play", Find("Play") gives Play and Find("Pl") gives Play2.
        return active.FirstOrDefault(g => g.name == name) ?? active.FirstOrDefault(g => g.name.StartsWith(name));
    }

    static void Show(string filter)
    {
        Console.WriteLine($"scene {Engine.SceneIndex}");
        // The filter is a plain substring test, and only active objects are listed.
        foreach (GameObject g in Engine.Objects.Where(g => g.activeInHierarchy && (filter == null || g.name.Contains(filter))))
        {
            Text text = g.GetComponent<Text>();
            Vector3 p = g.transform.position;
            // Coordinates print with at most one decimal (12.34 as 12.3, 5.0 as 5). Text is added
            // only when it is not blank.
            Console.WriteLine($"  {g.name} ({p.x:0.#}, {p.y:0.#})" + (text != null && !string.IsNullOrWhiteSpace(text.text) ? $" \"{text.text}\"" : ""));
        }
    }

    /// <summary>Prints the scene index and the on-screen debug text (the state number) when they change.</summary>
    static void Report()
    {
        if (Engine.SceneIndex != lastScene)
        {
            lastScene = Engine.SceneIndex;
            lastState = null;
            Console.WriteLine($"scene {lastScene}");
        }
        // Looks at every object, active or not. The result is null when there is no dbgText or it
        // has no Text.
        string state = Engine.Objects.FirstOrDefault(g => g.name == "dbgText")?.GetComponent<Text>()?.text;
        // Blank text neither prints nor clears lastState, so "A", blank, "A" prints A once.
        if (state != null && state != lastState && !string.IsNullOrWhiteSpace(state))
        {
            lastState = state;
            Console.WriteLine($"state {state}");
        }
    }
}
