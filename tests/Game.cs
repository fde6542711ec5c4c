// Loads the scenes as the start (example/) builds them and drives them with its commands.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
    public static StringWriter Log;

    // Scene N, built afresh, with the game's statics, time, screen and settings set for the test.
    public static void Load(int level, string music = "True", string sound = "True")
    {
        Time.time = 0;
        (Screen.width, Screen.height) = (1280, 800);
        // These statics outlive a scene load, so each test resets them; otherwise an earlier
        // test's pause, play or quit state would carry over.
        menu.isQuit = menu.isPlay = PlayerRotation.isPause = waypoint.isNextPointActive = CharacterEnemyAI.isCheckPointsClear = Application.quit = false;
        PlayerPrefs.SetString("MusicOn", music);
        PlayerPrefs.SetString("SoundOn", sound);
        // A fresh writer per load, so Log holds only this test's output.
        Console.SetOut(Log = new StringWriter());
        Engine.loader = Scenes.Build;
        Engine.Load(level);
    }

    public static void Run(params string[] commands)
    {
        // Each command must report success; the command text is the failure message.
        foreach (var command in commands) Assert.True(Program.Run(command), command);
    }

    public static GameObject Get(string name) => Engine.scene.Find(g => g.name == name);
    public static bool Drew(string what) => Engine.drawn.Any(d => d.StartsWith(what + " at"));
    public static GameObject[] ActiveEnemies => Engine.scene.Where(g => g.animation && g.activeSelf).ToArray();
    public static bool On(GameObject enemy, string part) => enemy.transform.Find(part).gameObject.activeSelf;
    public static float Health => Get("Player").GetComponent<PlayerProperties>().playerHealth;
}
