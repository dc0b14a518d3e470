using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests
{
    static GameObject loot;
    /// <summary>
    /// Each spawned loot is kept in loot so its position can be checked against the dead enemy.
    /// </summary>
    static readonly GameObject lootPf = Host.Prefab("Gold", g => loot = g);

    static T B<T>() where T : ScriptableObject, new() => ScriptableObject.CreateInstance<T>();

    // As Dungeon's Skeleton: the AI child holds one state per behaviour, the first is the entry.
    static T E<T>(float x, params StateMachineBehaviour[] states) where T : NPCInput, new()
    {
        T e = null;
        Host.Build(() =>
        {
            GameObject go = Scenes.Obj("Skeleton", x);
            Animator ai = Scenes.Add<Animator>(Scenes.Obj("AI", x, 0, go.transform));
            foreach (var s in states) ai.AddState(s.GetType().Name, s);
            Scenes.Add<Animator>(go);
            Scenes.Add<Rigidbody2D>(go);
            // 30 health lets a single TakeDamage(30) kill the enemy.
            Scenes.Add<BaseStatistics>(go, b => b.currentHealth = 30);
            Scenes.Add<LootHandler>(go, l => l.lootPfs.Add(lootPf));
            e = Scenes.Add<T>(go, n => n._AiSm = ai);
        });
        return e;
    }

    [Fact]
    public void MeleeEnemyFeedsItsAiHurtsPushesDiesAndDropsLoot()
    {
        PlayerInput p = Play.Town();
        EnemyMeleeAI e = E<EnemyMeleeAI>(10);
        Animator ai = e._AiSm;
        e.meleeDamage = 5;
        e.pushForce = 1;
        Play.Frames(1);
        // The player stands at the origin and the enemy at x=10, so the range fed to the AI is 10.
        Assert.Equal(10, ai.GetFloat("RangeToObj"));
        Assert.True(ai.GetBool("HasHitRecently"));
        // HasHitRecently starts true and must clear within ten frames.
        Play.Frames(10);
        Assert.False(ai.GetBool("HasHitRecently"));
        e.DamagePlayer();
        // Melee damage 5 against 100 health leaves 95.
        Assert.Equal(95, p.stats.currentHealth);
        e.PushPlayer();
        // The push drives the two bodies apart: the player to the left, the enemy to the right.
        Assert.True(p.GetComponent<Rigidbody2D>().velocity.x < 0 && e.rb.velocity.x > 0);
        // The bodies drift apart during this frame, but the paused enemy keeps the old range.
        Play.Press("PauseKey");
        Assert.Equal(10, ai.GetFloat("RangeToObj"));
        e.enemyStats.TakeDamage(30);
        Play.Frames(1);
        Assert.True(e._anim.GetBool("IsDead"));
        // Death disables the AI child so its state machine stops driving the body.
        Assert.False(ai.gameObject.activeSelf);
        e.OnDeath();
        // OnDeath drops the loot at the enemy's position.
        Assert.Equal(e.transform.position, loot.transform.position);
        Play.Frames(1);
        // Unity's overloaded == reports a destroyed object as null once the frame has passed.
        Assert.True(e == null);
    }

    [Fact]
    public void GearEnemyFiresOneProjectilePerSpawnPointOutward()
    {
        Play.Town();
        var shots = new List<Rigidbody2D>();
        EnemyGearBoyAI g = E<EnemyGearBoyAI>(10);
        g.projectile = Host.Prefab("Bolt", b => shots.Add(Scenes.Add<Rigidbody2D>(b)));
        g.projectileSpeed = 10;
        Transform T(float x, float y) => Scenes.Obj("Spawn", x, y, g.transform).transform;
        // With the enemy at (10,0) these offsets are (0,1), (3,4) and (0,-2). Normalized and
        // scaled by speed 10 they give (0,10), (6,8) and (0,-10).
        g.UpTransforms = new[] { T(10, 1), T(13, 4) };
        g.DownTransforms = new[] { T(10, -2) };
        Play.Frames(2);
        g.AttackUpTri();
        // Firing a projectile does not stamp timeLastDamagePlayer.
        Assert.Equal(0, g.timeLastDamagePlayer);
        Play.Frames(1);
        g.AttackDownTri();
        Assert.Equal(0, g.timeLastDamagePlayer);
        Assert.Equal(new[] { new Vector2(0, 10), new Vector2(6, 8), new Vector2(0, -10) }, shots.Select(s => s.velocity));
    }

    [Fact]
    public void SeekAndFleeWalkOnlyInsideTheirRange()
    {
        Play.Town();
        // Seek at x=20 moves toward the player at speed 5 and Flee at x=25 moves away. The Seek at
        // -35 is out of range and never moves.
        NPCInput s = E<EnemyMeleeAI>(20, B<Seek>()), far = E<EnemyMeleeAI>(-35, B<Seek>()), f = E<EnemyMeleeAI>(25, B<Flee>());
        Play.Frames(1);
        Assert.Equal(new Vector2(-5, 0), s.rb.velocity);
        Assert.Equal(new Vector2(5, 0), f.rb.velocity);
        Play.Frames(30);
        // Seek halts near x=10 and Flee near x=30, and both then stand still.
        Assert.InRange(s.transform.position.x, 9f, 10.5f);
        Assert.InRange(f.transform.position.x, 30f, 31f);
        Assert.Equal(-35, far.transform.position.x);
        Assert.Equal(Vector2.zero, s.rb.velocity);
        Assert.Equal(Vector2.zero, f.rb.velocity);
    }

    [Fact]
    public void RandomStatesPickNewDirectionsNowAndThen()
    {
        Play.Town();
        // A fixed seed keeps the random picks repeatable from run to run.
        Random.InitState(3);
        RandomDirectionMove go = B<RandomDirectionMove>(), stop = B<RandomDirectionMove>();
        go.stopChance = 0;
        stop.stopChance = 1;
        NPCInput a = E<EnemyMeleeAI>(10, go), b = E<EnemyMeleeAI>(12, stop), c = E<EnemyMeleeAI>(14, B<RandomDirectionIdle>());
        var dirs = new HashSet<Vector2>();
        var looks = new HashSet<Vector2>();
        for (int i = 0; i < 100; i++)
        {
            Play.Frames(1);
            Assert.Equal(5, a.rb.velocity.magnitude, 3);
            // With stopChance 1 the enemy moves only at its first pick and then stays stopped.
            if (i == 0) Assert.Equal(5, b.rb.velocity.magnitude, 3);
            dirs.Add(a.rb.velocity);
            looks.Add(new Vector2(c._anim.GetFloat("LookX"), c._anim.GetFloat("LookY")));
        }
        // Over 100 frames a picks new directions, but not a new one every frame.
        Assert.InRange(dirs.Count, 2, 30);
        Assert.InRange(looks.Count, 3, 30);
        // The idle state changes the look direction, including its vertical part.
        Assert.NotEqual(0, c._anim.GetFloat("LookY"));
        Assert.Equal(Vector2.zero, b.rb.velocity);
    }
}
