// The game's three scenes, built in code where Unity would load them from scene files.
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// Each enemy gets one child per name here, in this order, and Program.Print reports which of
    /// them are active by looking each one up with Transform.Find.
    /// </summary>
    public static readonly string[] EnemyParts = { "Sparks", "Flame", "EnemyAudio" };
    /// <summary>
    /// Each name, exactly as spelled, plus "WaypointEnemyArray" must name a public field of
    /// CharacterEnemyAI. Otherwise GetField below returns null and the SetValue call throws.
    /// </summary>
    static readonly string[] Checkpoints = { "first", "second", "third", "forth", "fifth", "sixth", "seventh", "eighth", "ninth", "tenth", "eleventh" };

    /// <summary>
    /// Engine.Load calls this through Engine.loader after it has destroyed the previous level's
    /// objects. Any level other than 0, 1 or 2 therefore leaves an empty scene.
    /// </summary>
    public static void Build(int level)
    {
        if (level == 0) Menu();
        if (level == 1) Game();
        if (level == 2) new GameObject("ShowAd").AddComponent<showAd>();
    }

    /// <summary>
    /// A style carries only its name, so the stub's drawing reports a button by that name and its
    /// screen rectangle.
    /// </summary>
    static GUIStyle Style(string name) => new GUIStyle { name = name };

    // The main menu, laid out on menu's 1280x800 reference.
    static void Menu()
    {
        var m = new GameObject("Menu").AddComponent<menu>();
        m.MenuAudio = new GameObject("MenuAudio");
        m.texTitle = new Texture { name = "Title" };
        m.TitleR = new Rect(340, 40, 600, 200);
        m.musicOnText = Style("MusicOn");
        m.musicOffText = Style("MusicOff");
        // The on and off styles share one rectangle, so either state of the music button is drawn
        // and clicked in the same spot. The sound pair below works the same way.
        m.musicOnR = m.musicOffR = new Rect(100, 560, 200, 120);
        m.texSoundOn = Style("SoundOn");
        m.texSoundOff = Style("SoundOff");
        m.SoundOnR = m.SoundOffR = new Rect(980, 560, 200, 120);
        m.missionBtn = Style("Mission");
        m.missionBtnR = new Rect(490, 300, 300, 150);
        m.texApp = Style("MoreGames");
        m.texAppR = new Rect(100, 300, 200, 120);
        m.texShare = Style("Share");
        m.ShareR = new Rect(980, 300, 200, 120);
        m.texBGQuit = new Texture { name = "QuitBackground" };
        m.texBGQuitR = new Rect(340, 200, 600, 400);
        m.texQuit = Style("Quit");
        m.texQuitR = new Rect(400, 450, 200, 100);
        m.texNo = Style("No");
        m.texNoR = new Rect(680, 450, 200, 100);
    }

    // The game: the player, 11 checkpoints of 8 enemies in front of it (Enemy1_0 to Enemy11_7), 9 mini tanks.
    static void Game()
    {
        // The camera and the player share this spot. The enemy waves stand 20 to 30 units ahead of
        // it along z.
        var place = new Vector3(0, 1, 0);
        new GameObject("Main Camera").AddComponent<Camera>().transform.position = place;
        var player = new GameObject("Player") { tag = "Player" };
        player.transform.position = place;
        // The collider is a sphere of radius 2 around the player's position.
        player.AddComponent<Collider>().radius = 2;
        var health = player.AddComponent<PlayerProperties>();
        var rotation = player.AddComponent<PlayerRotation>();
        rotation.enemyFirePos = new GameObject("EnemyFirePos");
        rotation.enemyFirePos.transform.position = place + new Vector3(1, 0, 0);

        var ai = new GameObject("CharacterEnemyAI").AddComponent<CharacterEnemyAI>();
        ai.playerObject = health;
        ai.SPlayerRotation = rotation;
        for (int c = 0; c < Checkpoints.Length; c++)
        {
            var wave = new GameObject[8];
            // The name and place come from the checkpoint c and the slot e. For example, c = 0 and
            // e = 0 give "Enemy1_0" at (-7, 0, 20). With e = 7 the x is 7, and with c = 10 the
            // wave stands at z = 30 and ends with "Enemy11_7".
            for (int e = 0; e < wave.Length; e++) wave[e] = Enemy("Enemy" + (c + 1) + "_" + e, new Vector3(2 * e - 7, 0, 20 + c));
            // The fields are set by reflection, so the loop can fill all eleven checkpoint arrays
            // from the Checkpoints names.
            typeof(CharacterEnemyAI).GetField(Checkpoints[c] + "WaypointEnemyArray").SetValue(ai, wave);
        }
        ai.miniTankArray = new GameObject[9];
        for (int t = 0; t < ai.miniTankArray.Length; t++)
        {
            ai.miniTankArray[t] = new GameObject("MiniTank");
            // The tanks start inactive. Program.Print lists the indexes of the ones that have
            // since been activated.
            ai.miniTankArray[t].SetActive(false);
        }
        ai.SparkPrefab = new GameObject("Sparks");
        // The Rigidbody is what Object.Instantiate carries over to each "Sparks(Clone)".
        // Program.Print counts those clones as sparks in flight.
        ai.SparkPrefab.AddComponent<Rigidbody>();
        Engine.scene.Remove(ai.SparkPrefab);   // a prefab stays out of the scene

        new GameObject("Waypoint").AddComponent<waypoint>();
        // This bullet object holds the same PlayerProperties as the AI, so both refer to one
        // health value.
        new GameObject("MiniTankBullet").AddComponent<MIniTanksBulletCollision>().playerObject = health;
    }

    static GameObject Enemy(string name, Vector3 place)
    {
        var enemy = new GameObject(name);
        enemy.transform.position = place;
        enemy.AddComponent<Animation>();
        foreach (var part in EnemyParts)
        {
            var child = new GameObject(part);
            // Parenting adds the child to the enemy's transform children, so destroying the enemy
            // also destroys its parts.
            child.transform.parent = enemy.transform;
            // The position is set as a world position, one unit above the enemy.
            child.transform.position = place + new Vector3(0, 1, 0);
            // Only EnemyAudio starts switched on; Sparks and Flame start off.
            child.SetActive(part == "EnemyAudio");
        }
        // The enemy is deactivated after its parts are attached. Its behaviours then do not run,
        // and GameObject.Find skips it and its parts until the AI activates it.
        enemy.SetActive(false);
        return enemy;
    }
}
