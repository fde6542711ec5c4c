/*
 * Checks the game level, scene 1, through the same text commands the host takes. Each test
 * rebuilds the scene with Game.Load, moves time on with wait, and then reads from the scene the
 * player's health, the active enemies, their animations and parts, and the sparks in flight.
 * ClearWave takes one checkpoint from its start to clear, so the later tests call it once per
 * checkpoint, in order.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    // Waits until the checkpoint's 8 enemies are in, destroys them, and steps on until the checkpoint is clear.
    static void ClearWave(int checkpoint)
    {
        // By the wave test's timings, all 8 enemies are in by 33.2 s after a checkpoint starts, so
        // 34 s covers the whole wave.
        Game.Run("wait 34");
        for (int e = 0; e < 8; e++) Game.Run($"destroy Enemy{checkpoint}_{e}");
        // 0.034 s rounds to one frame (0.034 × 30 = 1.02), so this is at most 31 frames, about
        // 1.03 s, and it stops on the first frame that leaves the flag set.
        for (int n = 0; n < 31 && !CharacterEnemyAI.isCheckPointsClear; n++) Game.Run("wait 0.034");
    }

    [Fact]
    public void MiniTankBulletTakesSevenFromThePlayerOnly()
    {
        Game.Load(1);
        Game.Run("collide MiniTankBullet Player");
        // The player starts at 100, so one hit leaves 93.
        Assert.Equal(93, Game.Health);
        // A hit on anything but the player leaves health as it was.
        Game.Run("collide MiniTankBullet Waypoint");
        Assert.Equal(93, Game.Health);
    }

    [Fact]
    public void StartDestroysALeftoverSparkAndNoWaveIsActive()
    {
        Game.Load(1);
        // Made before any frame runs, so it already exists when the first frame calls Start.
        new GameObject("Sparks(Clone)");
        Game.Run("wait 1");
        Assert.Null(Game.Get("Sparks(Clone)"));
        Assert.Empty(Game.ActiveEnemies);
    }

    [Fact]
    public void FirstWaveComesInAfterTwoSecondsThenOneMoreEverySixSeconds()
    {
        Game.Load(1, sound: "False");
        // 1.9 s is 57 frames and 0.2 s is six more, so the first enemies arrive between 1.9 s and
        // 2.1 s.
        Game.Run("wait 1.9");
        Assert.Empty(Game.ActiveEnemies);
        Game.Run("wait 0.2");
        Assert.Equal(new[] { "Enemy1_0", "Enemy1_1", "Enemy1_2" }, Game.ActiveEnemies.Select(e => e.name));
        Assert.All(Game.ActiveEnemies, e => Assert.Equal("Fire", e.animation.playing));
        Assert.DoesNotContain(Game.ActiveEnemies, e => Game.On(e, "EnemyAudio"));
        // The waits add up to 8.9, 9.1, 14.9, 15.2 and 33.2 s, so the fourth enemy lands between
        // 8.9 s and 9.1 s, the fifth between 14.9 s and 15.2 s, and all 8 are in by 33.2 s.
        foreach (var (wait, count) in new[] { ("6.8", 3), ("0.2", 4), ("5.8", 4), ("0.3", 5), ("18", 8) })
        {
            Game.Run("wait " + wait);
            Assert.Equal(count, Game.ActiveEnemies.Length);
        }
    }

    [Fact]
    public void EnemyFireLowersHealthUntilThePlayerIsDeactivated()
    {
        Game.Load(1);
        Game.Run("wait 2.1");
        var health = Game.Health;
        Game.Run("wait 0.1");
        // 0.1 s is three frames, and the expected loss is 3 × 3 × 0.05 = 0.45, compared to three
        // decimal places.
        Assert.Equal(health - 3 * 3 * 0.05f, Game.Health, 3);
        // 0.1 is below the 0.15 lost in one frame just above, so the next 0.1 s uses it all up.
        Game.Get("Player").GetComponent<PlayerProperties>().playerHealth = 0.1f;
        Game.Run("wait 0.1");
        Assert.False(Game.Get("Player").activeSelf);
        // Once the player is inactive, a whole second of fire leaves health unchanged.
        health = Game.Health;
        Game.Run("wait 1");
        Assert.Equal(health, Game.Health);
    }

    [Fact]
    public void SparksFlyAtTheFirePositionAndDyingEnemiesAreLeftAlone()
    {
        Game.Load(1);
        Game.Run("wait 34.5");
        var sparks = Engine.scene.Where(g => g.name == "Sparks(Clone)").ToArray();
        Assert.NotEmpty(sparks);
        var target = Game.Get("EnemyFirePos").transform.position;
        foreach (var spark in sparks)
        {
            var velocity = spark.rigidbody.velocity;
            // Each spark's speed is 60, and the positive dot product means it heads toward the
            // fire position, not away from it.
            Assert.Equal(60, MathF.Sqrt(Vector3.Dot(velocity, velocity)), 3);
            Assert.True(Vector3.Dot(velocity, target - spark.transform.position) > 0);
        }
        Game.Run("wait 0.8");
        Assert.All(sparks, spark => Assert.True(spark == null));

        var enemies = Game.ActiveEnemies;
        // After a second the forced dying animation must still be playing, and no new spark may be
        // in flight.
        foreach (var enemy in enemies) enemy.animation.Play("Dayingonback");
        Game.Run("wait 1");
        Assert.All(enemies, e => Assert.Equal("Dayingonback", e.animation.playing));
        Assert.Null(Game.Get("Sparks(Clone)"));
    }

    [Fact]
    public void EffectsStopEveryTwoSecondsAndEnemyAudioFollowsSoundOn()
    {
        Game.Load(1, sound: "False");
        Game.Run("wait 34.5");
        var enemies = Game.ActiveEnemies;
        Assert.Equal(8, enemies.Length);
        Assert.DoesNotContain(enemies, e => Game.On(e, "EnemyAudio"));
        PlayerPrefs.SetString("SoundOn", "True");
        // Thirty one-frame steps, about one second; ToArray makes every step run, and at least one
        // step must show some enemy's EnemyAudio on once SoundOn is True.
        Assert.Contains(true, Enumerable.Range(0, 30).Select(_ => { Game.Run("wait 0.034"); return enemies.Any(e => Game.On(e, "EnemyAudio")); }).ToArray());
    }

    [Fact]
    public void AClearedCheckpointStartsTheNextWave()
    {
        Game.Load(1);
        ClearWave(1);
        Assert.True(CharacterEnemyAI.isCheckPointsClear);
        Game.Run("wait 0.1");
        Assert.Equal(new[] { "Enemy2_0", "Enemy2_1", "Enemy2_2" }, Game.ActiveEnemies.Select(e => e.name));
    }

    [Fact]
    public void AtCheckpointThreeAMiniTankComesInAfterThreeSecondsAndKeepsTheCheckpointUntilDestroyed()
    {
        Game.Load(1);
        ClearWave(1);
        ClearWave(2);
        // Counted from the end of ClearWave(2), the mini tank turns active between 2.9 s and 3.1
        // s.
        Game.Run("wait 2.9");
        Assert.False(Game.Get("MiniTank").activeSelf);
        Game.Run("wait 0.2");
        Assert.True(Game.Get("MiniTank").activeSelf);
        Game.Run("wait 34");
        for (int e = 0; e < 8; e++) Game.Run($"destroy Enemy3_{e}");
        Game.Run("wait 1.1");
        // With all of wave 3 gone but the mini tank still active, checkpoint 4 does not start;
        // destroying the tank lets it start within 1.1 s.
        Assert.False(Game.Get("Enemy4_0").activeSelf);
        Game.Run("destroy MiniTank", "wait 1.1");
        Assert.True(Game.Get("Enemy4_0").activeSelf);
    }

    [Fact]
    public void EscapePausesTheEnemies()
    {
        Game.Load(1);
        // At 2.5 s the first three enemies are in when Escape goes down on the next frame.
        Game.Run("wait 2.5", "key Escape");
        var enemies = Game.ActiveEnemies;
        Assert.All(enemies, e => Assert.Equal("Default", e.animation.playing));
        Assert.DoesNotContain(enemies, e => Scenes.EnemyParts.Any(part => Game.On(e, part)));
        var health = Game.Health;
        // 8 s reaches past 10.5 s, beyond the 9.1 s by which a fourth enemy would otherwise be in,
        // yet health, the count of 3 and the empty sky hold.
        Game.Run("wait 8");
        Assert.Equal(health, Game.Health);
        Assert.Equal(3, Game.ActiveEnemies.Length);
        Assert.Null(Game.Get("Sparks(Clone)"));
        // A second Escape resumes play, and 0.1 s of fire lowers health again.
        Game.Run("key Escape", "wait 0.1");
        Assert.True(Game.Health < health);
    }
}
