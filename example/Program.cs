// The start: plays Unity's part for the game's scripts. It builds each scene in code (Scenes.cs),
// runs frames of the engine stand-in, and passes typed commands on as input, one a line.
// Usage: dotnet run --project example [-- WIDTH HEIGHT]   (the screen, 1280x800 if left out)
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    const float FrameTime = 1 / 30f;
    const string Help = "commands: click X Y | key NAME | wait SECONDS | destroy NAME | collide NAME OTHER | level N";

    public static void Main(string[] args)
    {
        if (args.Length == 2) (Screen.width, Screen.height) = (int.Parse(args[0]), int.Parse(args[1]));
        Engine.loader = Scenes.Build;
        Run("level 0");
        Print();
        for (string line; !Application.quit && (line = Console.ReadLine()) != null;)
            if (Run(line)) Print();
            else Console.WriteLine(Help);
    }

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    // Runs one command; false, with nothing changed, for a line that is no command.
    public static bool Run(string line)
    {
        var words = line.Trim().Split(' ', 2);
        var arg = words.Length > 1 ? words[1] : "";
        try
        {
            switch (words[0])
            {
                case "click":
                    var point = arg.Split(' ');
                    Engine.click = new Vector3(Number(point[0]), Number(point[1]), 0);
                    Engine.Frame(FrameTime);
                    return true;
                case "key":
                    Engine.key = Enum.Parse<KeyCode>(arg);
                    Engine.Frame(FrameTime);
                    return true;
                case "wait":
                    for (int n = (int)Math.Round(Number(arg) / FrameTime); n > 0; n--) Engine.Frame(FrameTime);
                    return true;
                case "destroy":
                    var target = GameObject.Find(arg);
                    if (!target) return false;
                    UnityEngine.Object.Destroy(target);
                    return true;
                case "collide":
                    var pair = arg.Split(' ', 2).Select(GameObject.Find).ToArray();
                    if (pair.Length < 2 || !pair[0] || !pair[1]) return false;
                    pair[0].SendMessage("OnCollisionEnter", new Collision { gameObject = pair[1] });
                    return true;
                case "level" when int.TryParse(arg, out var level) && level >= 0 && level <= 2:
                    Engine.Load(level);
                    Engine.Frame(FrameTime);
                    return true;
            }
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException) { }
        return false;
    }

    // What the last frame drew and, in the game, the state of the player, the enemies and the checkpoint.
    public static void Print()
    {
        Console.WriteLine($"level {Application.loadedLevel}, time {Time.time:0.00}");
        foreach (var drawn in Engine.drawn) Console.WriteLine("  " + drawn);
        var music = Engine.scene.Find(g => g.name == "MenuAudio");
        if (music) Console.WriteLine($"MenuAudio active {music.activeSelf}");
        var ai = Engine.scene.Select(g => g.GetComponent<CharacterEnemyAI>()).FirstOrDefault(c => c);
        if (!ai) return;
        Console.WriteLine($"player health {ai.playerObject.playerHealth:0.00}, active {ai.playerObject.gameObject.activeSelf}");
        foreach (var enemy in Engine.scene.Where(g => g.animation && g.activeSelf))
            Console.WriteLine($"  {enemy.name} plays {enemy.animation.playing}; on: {string.Join(" ", Scenes.EnemyParts.Where(p => enemy.transform.Find(p).gameObject.activeSelf))}");
        var tanks = Enumerable.Range(0, ai.miniTankArray.Length).Where(t => ai.miniTankArray[t] && ai.miniTankArray[t].activeSelf);
        Console.WriteLine($"mini tanks active: [{string.Join(" ", tanks)}], sparks in flight {Engine.scene.Count(g => g.name == "Sparks(Clone)")}, checkpoint clear {CharacterEnemyAI.isCheckPointsClear}");
    }
}
