/*
 * Builds single obstacles in a running level and checks how each one reacts when tagged objects
 * touch it: explodable blocks, walls, explosive loads, lifts, bridges, suspended pieces, chests
 * and lose triggers. The obstacles come from the level's prefabs through Play.Place or are put
 * together here from bare components. Play.Thing supplies the tagged objects that touch them.
 * Play.Touch and Host.Contact fire the collisions, and Play.Seconds lets delayed reactions run.
 * Results are read from strengths, active flags, collider states and animator parameters.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ObstacleTests
{
    /// <summary>
    /// Returns every explodable block under a construction; the tests use the first one.
    /// </summary>
    static ExplodeTrigger[] Blocks(GameObject construction) => construction.GetComponentsInChildren<ExplodeTrigger>();

    [Fact]
    public void J9_ExplodeTrigger_loses_strength_per_hit_tag_and_explodes_below_zero()
    {
        Play.Level(50);
        ExplodeTrigger block = Blocks(Play.Place(Scenes.itemsManager.constructions[2]))[0];
        Host.Frame();

        // A block starts at 40 strength. A rocket takes 25, a bullet 1 and a bomb 30, so strength
        // runs 40, 15, 14, -16.
        Play.Touch(block, Play.Thing("Rocket"));
        Assert.Equal(15, block.strength);
        // The red channel scales with the remaining strength: 15 / 40 * 0.5 + 0.7 = 0.8875.
        Play.Near(15 / 40f * 0.5f + 0.7f, block.GetComponent<SpriteRenderer>().color.r);
        Play.Touch(block, Play.Thing("Bullet"));
        Assert.Equal(14, block.strength);
        Assert.False(block.explosion.activeSelf);

        Play.Touch(block, Play.Thing("Bomb"));
        Assert.Equal(-16, block.strength);
        Assert.True(block.explosion.activeSelf);
        // After 0.3 seconds the block is hidden, no longer collides and its lose trigger is off.
        // About 1.5 seconds later the object is destroyed.
        Play.Seconds(0.3f);
        Assert.False(block.GetComponent<SpriteRenderer>().enabled);
        Assert.False(block.GetComponent<BoxCollider2D>().enabled);
        Assert.False(block.loseTrigger.activeSelf);
        Play.Seconds(1.5f);
        Assert.True(block == null);
    }

    [Fact]
    public void ExplodeTrigger_survives_at_exactly_zero_and_a_vehicle_breaking_it_ends_the_run()
    {
        Play.Level(50);
        ExplodeTrigger block = Blocks(Play.Place(Scenes.itemsManager.constructions[2]))[0];
        // At 25, a rocket leaves exactly 0, which does not explode the block. The vehicle touching
        // it then explodes it, greys the vehicle to 0.4 and brings the lose panel about a second
        // later.
        block.strength = 25;
        Host.Frame();

        Play.Touch(block, Play.Thing("Rocket"));
        Assert.Equal(0, block.strength);
        Assert.False(block.explosion.activeSelf);

        Play.Touch(block, Play.Thing("Vehicle"));
        Assert.True(block.explosion.activeSelf);
        Assert.Equal(new Color(0.4f, 0.4f, 0.4f), Play.Vehicle.GetComponent<SpriteRenderer>().color);
        Play.Seconds(1.1f);
        Assert.NotNull(Play.Panel("LosePanel"));
    }

    [Fact]
    public void ExplodeTrigger_type_3_frees_the_shared_lose_trigger_only_when_the_second_explodes()
    {
        Play.Level(51);
        // Level 51 holds one construction whose blocks are all type 3 and share the parent's lose
        // trigger. That trigger stays active until both blocks have exploded.
        GameObject construction = Scenes.itemsManager.currentItems.GetComponentsInChildren<ExplodeTriggerParent>().Single().gameObject;
        ExplodeTrigger[] blocks = Blocks(construction);
        GameObject lose = construction.GetComponent<ExplodeTriggerParent>().loseTrigger;
        Assert.All(blocks, b => Assert.Equal(3, b.type));

        Play.Touch(blocks[0], Play.Thing("Vehicle"));
        Play.Seconds(0.3f);
        Assert.True(lose.activeSelf);
        Play.Touch(blocks[1], Play.Thing("Vehicle"));
        Play.Seconds(0.3f);
        Assert.False(lose.activeSelf);
    }

    /// <summary>
    /// Puts a wall together from bare components, with five numbered sprites and its own lose
    /// trigger, and runs one frame before returning it.
    /// </summary>
    static WallManager Wall()
    {
        GameObject go = Play.Thing(name: "Wall");
        go.AddComponent<SpriteRenderer>();
        go.AddComponent<AudioSource>();
        go.AddComponent<Animator>();
        WallManager wall = go.AddComponent<WallManager>();
        wall.loseTrigger = new GameObject("Lose Trigger");
        wall.wallSprites = Enumerable.Range(0, 5).Select(i => new Sprite { name = "Wall " + i }).ToArray();
        wall.hitParticle = go.AddComponent<ParticleSystem>();
        Host.Frame();
        return wall;
    }

    /// <summary>
    /// A broken wall has its collider disabled, its lose trigger inactive and the destroy animator
    /// trigger set, and all three must agree with the expected state.
    /// </summary>
    static void AssertBroken(WallManager wall, bool broken)
    {
        Assert.Equal(broken, !wall.GetComponent<BoxCollider2D>().enabled);
        Assert.Equal(broken, !wall.loseTrigger.activeSelf);
        Assert.Equal(broken, wall.GetComponent<Animator>().triggers.Contains("destroy"));
    }

    [Fact]
    public void Wall_breaks_on_the_fifth_ram_hit_and_counts_a_ram_again_only_after_it_left_the_area()
    {
        Play.Level(5);
        WallManager wall = Wall();
        GameObject ram = Play.Thing("Ram");
        GameObject area = Play.Thing();
        area.AddComponent<WallTriggerArea>().wallManager = wall;

        // Two touches by the same ram count as one hit until the ram leaves the trigger area, so
        // each pass shows sprite hit - 1. The fifth counted hit shows the last sprite and breaks
        // the wall.
        for (int hit = 1; hit <= 4; hit++)
        {
            Play.Touch(wall, ram);
            Play.Touch(wall, ram);
            Assert.Same(wall.wallSprites[hit - 1], wall.GetComponent<SpriteRenderer>().sprite);
            AssertBroken(wall, false);
            Play.Touch(area, ram, "Exit");
        }
        Play.Touch(wall, ram);
        Assert.Same(wall.wallSprites[4], wall.GetComponent<SpriteRenderer>().sprite);
        AssertBroken(wall, true);
    }

    [Fact]
    public void Wall_counts_every_bullet_and_breaks_at_once_from_a_rocket()
    {
        Play.Level(5);
        WallManager shot = Wall();
        // Bullets need not leave between hits: four separate bullets leave the wall standing and
        // the fifth breaks it. One rocket breaks a fresh wall outright.
        for (int hit = 1; hit <= 4; hit++)
            Play.Touch(shot, Play.Thing("Bullet"));
        AssertBroken(shot, false);
        Play.Touch(shot, Play.Thing("Bullet"));
        AssertBroken(shot, true);

        WallManager rocketed = Wall();
        Play.Touch(rocketed, Play.Thing("Rocket"));
        AssertBroken(rocketed, true);
    }

    [Fact]
    public void Explosive_load_blows_up_once_on_an_explodable_obstacle_but_not_while_carried()
    {
        Play.Level(50);
        ExplodeTrigger block = Blocks(Play.Place(Scenes.itemsManager.constructions[2]))[0];
        GameObject bomb = Play.Place(Scenes.itemsManager.loads[3]);
        Host.Frame();

        // While tagged TempTag, the load leaves the block at its full strength of 40.
        bomb.tag = "TempTag";
        Play.Touch(bomb, block);
        Assert.Equal(40, block.strength);

        // With the ExplodableLoad tag, the enter that follows a stay explodes the load once for 20
        // damage. The explosion makes its collider solid, and the load is removed half a second
        // later.
        bomb.tag = "ExplodableLoad";
        Play.Touch(bomb, block, "Stay");
        Play.Touch(bomb, block);
        Assert.Equal(20, block.strength);
        Assert.True(bomb.GetComponent<BombLoadTrigger>().explosion.activeSelf);
        Assert.False(bomb.GetComponent<BoxCollider2D>().isTrigger);
        Play.Seconds(0.5f);
        Assert.True(bomb == null);
    }

    static Animator[] Animators(int count) => Enumerable.Range(0, count).Select(i => new GameObject("Lift Part " + i).AddComponent<Animator>()).ToArray();

    static LiftLoadTrigger Lift(int type)
    {
        GameObject go = Play.Thing(name: "Lift");
        go.AddComponent<Animator>();
        LiftLoadTrigger lift = go.AddComponent<LiftLoadTrigger>();
        lift.type = type;
        // Five separate animators are assigned to the moving parts, and loseTrigger2 starts
        // disabled so that arming it can be seen.
        Animator[] parts = Animators(5);
        (lift.liftUp, lift.liftRight, lift.liftLeft, lift.liftBase, lift.spikes) = (parts[0], parts[1], parts[2], parts[3], parts[4]);
        lift.loseTrigger = Play.Thing().GetComponent<BoxCollider2D>();
        lift.loseTrigger2 = Play.Thing().GetComponent<BoxCollider2D>();
        lift.loseTrigger2.enabled = false;
        return lift;
    }

    /// <summary>
    /// True only when every lift part and the lift's own animator report liftUp.
    /// </summary>
    static bool Up(LiftLoadTrigger lift) =>
        new[] { lift.liftUp, lift.liftRight, lift.liftLeft, lift.liftBase, lift.GetComponent<Animator>() }.All(a => a.GetBool("liftUp"));

    [Fact]
    public void J12_Lift_rises_under_a_load_and_follows_it_out_only_after_its_2_s_lockout()
    {
        Play.Level(5);
        LiftLoadTrigger lift = Lift(0);
        GameObject load = Play.Thing("Load");

        // A load raises the lift and disables the lose trigger, and an exit within the 2-second
        // lockout leaves the lift up.
        Play.Touch(lift, load);
        Assert.True(Up(lift));
        Assert.False(lift.loseTrigger.enabled);
        Play.Touch(lift, load, "Exit");
        Assert.True(Up(lift));

        // Once the lockout passes, the earlier exit takes effect: the lift lowers and the lose
        // trigger returns. A new load during the next lockout raises the lift only after another 2
        // seconds.
        Play.Seconds(2.04f);
        Assert.False(lift.liftUp.GetBool("liftUp"));
        Assert.True(lift.loseTrigger.enabled);
        Play.Touch(lift, load);
        Assert.False(lift.liftUp.GetBool("liftUp"));
        Play.Seconds(2.04f);
        Assert.True(Up(lift));
    }

    [Fact]
    public void Lift_type_1_arms_its_second_lose_trigger_and_moves_the_spikes_with_it()
    {
        Play.Level(5);
        LiftLoadTrigger lift = Lift(1);
        GameObject load = Play.Thing("Load");

        // Type 1 also enables the second lose trigger and raises the spikes. After the lift
        // lowers, the spikes go down but that trigger stays enabled.
        Play.Touch(lift, load);
        Assert.True(lift.loseTrigger2.enabled);
        Assert.True(lift.spikes.GetBool("liftUp"));
        Play.Seconds(2.04f);
        Play.Touch(lift, load, "Exit");
        Assert.False(lift.spikes.GetBool("liftUp"));
        Assert.True(lift.loseTrigger2.enabled);
    }

    [Fact]
    public void Two_stage_lift_rises_a_stage_per_load_and_lowers_the_highest_stage_first()
    {
        Play.Level(5);
        // Both stages drive the same four animators and are told apart by the liftUp1 and liftUp2
        // parameters.
        Animator[] shared = Animators(4);
        Lift2xLoadTrigger Stage()
        {
            GameObject go = Play.Thing(name: "Lift Stage");
            go.AddComponent<Animator>();
            Lift2xLoadTrigger lift = go.AddComponent<Lift2xLoadTrigger>();
            (lift.liftUp, lift.liftRight, lift.liftLeft, lift.liftBase) = (shared[0], shared[1], shared[2], shared[3]);
            return lift;
        }
        Lift2xLoadTrigger first = Stage(), second = Stage();
        GameObject load1 = Play.Thing("Load"), load2 = Play.Thing("Load");

        Play.Touch(first, load1);
        Assert.True(shared[0].GetBool("liftUp1"));
        Play.Touch(second, load2);
        Assert.True(shared[0].GetBool("liftUp2"));

        Play.Seconds(2.04f);
        // Even though the first stage's load leaves first, liftUp2 clears first, and liftUp1
        // clears only on the next exit.
        Play.Touch(first, load1, "Exit");
        Assert.False(shared[0].GetBool("liftUp2"));
        Assert.True(shared[0].GetBool("liftUp1"));
        Play.Touch(second, load2, "Exit");
        Assert.False(shared[0].GetBool("liftUp1"));
    }

    [Fact]
    public void Bridge_and_suspended_triggers_clear_the_way_for_a_load_only()
    {
        Play.Level(5);
        BridgeTrigger bridge = Play.Thing().AddComponent<BridgeTrigger>();
        bridge.bridgeLeft = new GameObject("Left").AddComponent<Rigidbody2D>();
        bridge.bridgeRight = new GameObject("Right").AddComponent<Rigidbody2D>();
        bridge.bridgeLeft.freezeRotation = bridge.bridgeRight.freezeRotation = true;
        bridge.loseTrigger = new GameObject("Lose Trigger");
        SuspendedTrigger suspended = Play.Thing().AddComponent<SuspendedTrigger>();
        suspended.loseTrigger = Play.Thing().GetComponent<BoxCollider2D>();

        // A ram changes nothing. A load unfreezes both bridge halves and deactivates the lose
        // trigger.
        Play.Touch(bridge, Play.Thing("Ram"));
        Assert.True(bridge.loseTrigger.activeSelf);
        Play.Touch(bridge, Play.Thing("Load"));
        Assert.False(bridge.bridgeLeft.freezeRotation || bridge.bridgeRight.freezeRotation);
        Assert.False(bridge.loseTrigger.activeSelf);

        GameObject load = Play.Thing("Load");
        // The suspended lose trigger follows the load: it is disabled on enter and on stay, and
        // re-enabled on exit.
        Play.Touch(suspended, load);
        Assert.False(suspended.loseTrigger.enabled);
        Play.Touch(suspended, load, "Exit");
        Assert.True(suspended.loseTrigger.enabled);
        Play.Touch(suspended, load, "Stay");
        Assert.False(suspended.loseTrigger.enabled);
    }

    [Fact]
    public void Chest_drifts_in_water_and_ends_the_run_when_it_reaches_the_ground()
    {
        Play.Level(5);
        GameObject chest = Play.Thing(name: "Chest");
        chest.AddComponent<BoxCollider2D>().isTrigger = true;
        Rigidbody2D body = chest.AddComponent<Rigidbody2D>();
        chest.AddComponent<ChestTrigger>();
        BoxCollider2D[] colliders = chest.GetComponents<BoxCollider2D>();

        // Touching water disables the first collider and lowers gravityScale to 0.1 within 0.06
        // seconds.
        Play.Touch(chest, Play.Thing("Water"));
        Play.Seconds(0.06f);
        Assert.False(colliders[0].enabled);
        Assert.Equal(0.1f, body.gravityScale);

        // When the second collider meets the ground, the chest moves to layer 11 and re-enables
        // the first collider. The lose panel follows about a second later.
        Host.Contact(colliders[1], Play.Thing("Ground").GetComponent<Collider2D>());
        Assert.Equal(11, chest.layer);
        Assert.True(colliders[0].enabled);
        Play.Seconds(1.1f);
        Assert.NotNull(Play.Panel("LosePanel"));
    }

    [Fact]
    public void LoseTrigger_ends_the_run_and_type_1_also_explodes_the_vehicle()
    {
        Play.Level(5);
        GameObject go = Play.Thing();
        go.AddComponent<AudioSource>();
        LoseTrigger lose = go.AddComponent<LoseTrigger>();
        // Type 1 marks the trigger activated, shows the vehicle smoke and blocks steering, and the
        // lose panel appears about a second later.
        lose.type = 1;

        Play.Touch(lose, Play.Vehicle);
        Assert.True(lose.activated);
        Assert.True(Scenes.vehicleManager.vehicleSmoke.activeSelf);
        Assert.True(Scenes.helicopterActivator.blockSteer);
        Play.Seconds(1.1f);
        Assert.NotNull(Play.Panel("LosePanel"));
    }
}
