/*
 * Checks the helicopter's controls in level 5, and once in level 63. It covers the joystick
 * mapping, thrust, tilt and rotor pitch, the border and height limits, the load hook, and the
 * abilities of helicopters 7 to 11. Input comes from Host pointer events, key presses and clicks,
 * contacts from Play.Touch, and time from frames and Play.Seconds. Results are read from the
 * Rigidbody2D, joints, constant force, button sprites and tagged objects.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FlightTests
{
    /// <summary>
    /// The tests' values fit a joystick centred at (200, 200) with 100 pixels per unit. So this
    /// point reads as (0.6, 0.4), the shares of one thrust step that J6 checks.
    /// </summary>
    static readonly Vector2 upRight = new Vector2(260, 240);

    static Rigidbody2D Body => Play.Heli.GetComponent<Rigidbody2D>();

    // The load button is the first child of the helicopter buttons, an ability button the second.
    static GameObject Ability => Scenes.helicopterActivator.helicopterButtons.GetChild(1).gameObject;

    [Fact]
    public void J5_Joystick_maps_the_drag_into_the_unit_circle_and_release_centres_it()
    {
        Play.Level(5);
        HelicopterJoystick joystick = Scenes.joystick;

        // Pressing at (250, 150) gives (0.5, -0.5) and moves the knob image 100 / 3 pixels on each
        // axis. Dragging to (300, 300) gives (1, 1), cut back to length 1 as 0.7071 on each axis.
        // Release centres both values.
        Host.PointerDown(joystick, new Vector2(250, 150));
        Assert.Equal(new Vector2(0.5f, -0.5f), joystick.JoystickPosition());
        Assert.Equal(new Vector2(100 / 3f, -100 / 3f), joystick.joystickImage.anchoredPosition);

        Host.Drag(joystick, new Vector2(300, 300));
        Play.Near(0.7071f, joystick.JoystickPosition().x);
        Play.Near(0.7071f, joystick.JoystickPosition().y);

        Host.PointerUp(joystick, new Vector2(300, 300));
        Assert.Equal(Vector2.zero, joystick.JoystickPosition());
        Assert.Equal(Vector2.zero, joystick.joystickImage.anchoredPosition);
    }

    [Fact]
    public void J6_Joystick_thrust_speeds_and_tilts_the_helicopter_and_raises_the_rotor_pitch()
    {
        Play.Level(5);
        Host.PointerDown(Scenes.joystick, upRight);
        Host.Frame();

        // One frame's gain in speed is accelerationForce × 50 × 0.02, divided by the mass, times
        // 0.02. A negative quaternion z below means a clockwise tilt.
        float step = Play.Heli.accelerationForce * 50 * 0.02f / Body.mass * 0.02f;
        Play.Near(0.6f * step, Body.velocity.x, 1e-5f);
        Play.Near(0.4f * step, Body.velocity.y, 1e-5f);
        Assert.True(Play.Heli.transform.rotation.z < 0);

        Host.Frames(9);
        Vector2 before = Body.velocity;
        Host.Frame();
        // The pitch after a frame is 0.9 plus the speed measured before that frame, divided by 25.
        Play.Near(0.9f + before.magnitude / 25, Play.Heli.helicopterSound.pitch);
    }

    [Fact]
    public void Flight_gives_no_sideways_thrust_past_a_border_unless_pushing_back()
    {
        Play.Level(5);
        // Past the right border at 106, a push right adds no sideways speed, but a push left does.
        // The joystick stays held pushing left, so past the left border at -16 no sideways speed
        // comes back.
        Play.Heli.transform.position = new Vector3(106, 1, 0);
        Host.PointerDown(Scenes.joystick, new Vector2(260, 200));
        Host.Frame();
        Assert.Equal(0f, Body.velocity.x);

        Host.PointerDown(Scenes.joystick, new Vector2(140, 200));
        Host.Frame();
        Assert.True(Body.velocity.x < 0);

        Body.velocity = Vector2.zero;
        Play.Heli.transform.position = new Vector3(-16, 1, 0);
        Host.Frame();
        Assert.Equal(0f, Body.velocity.x);
    }

    [Fact]
    public void Flight_gives_no_upward_thrust_above_8_but_lets_the_helicopter_descend()
    {
        Play.Level(5);
        // At height 8.5, above 8, an upward push adds no vertical speed, while a downward push
        // still does.
        Play.Heli.transform.position = new Vector3(10, 8.5f, 0);
        Host.PointerDown(Scenes.joystick, new Vector2(200, 260));
        Host.Frame();
        Assert.Equal(0f, Body.velocity.y);

        Host.PointerDown(Scenes.joystick, new Vector2(200, 140));
        Host.Frame();
        Assert.True(Body.velocity.y < 0);
    }

    [Fact]
    public void Flight_without_input_settles_to_a_slight_tilt_and_freezes_rotation_until_the_next_input()
    {
        Play.Level(5);
        // Sixty frames without input leave the rotation frozen at a small clockwise tilt, with
        // quaternion z between -0.05 and -0.03. The next joystick press frees the rotation.
        Host.Frames(60);
        Assert.Equal(RigidbodyConstraints2D.FreezeRotation, Body.constraints);
        float z = Play.Heli.transform.rotation.z;
        Assert.InRange(z, -0.05f, -0.03f);

        Host.PointerDown(Scenes.joystick, upRight);
        Host.Frame();
        Assert.Equal(RigidbodyConstraints2D.None, Body.constraints);
    }

    [Fact]
    public void J7_Load_button_arms_the_hook_which_joins_a_load_and_lifts_its_weight_then_releases_it()
    {
        Play.Level(5);
        HelicopterController heli = Play.Heli;
        Sprite[] sprites = Scenes.helicopterActivator.takeLoadSprites;
        Image button = Scenes.loadButton.GetComponent<Image>();
        GameObject crate = Play.Place(Scenes.itemsManager.loads[1]);
        Host.Frame();

        // Touching before the hook is armed joins nothing. The space key arms it, and the button
        // sprite goes from 0 (idle) to 1 (armed) to 2 (carrying).
        Play.Touch(heli.handlerTrigger, crate);
        Assert.False(heli.loadJoint.enabled);

        Host.Press("space");
        Host.Frame();
        Assert.Same(sprites[1], button.sprite);
        Play.Touch(heli.handlerTrigger, crate, "Stay");
        Assert.True(heli.loadJoint.enabled);
        Assert.Same(crate.GetComponent<Rigidbody2D>(), heli.loadJoint.connectedBody);
        // Carrying adds 2 × 9.80665 to the upward force of 51.97525, and release takes it off
        // again.
        Play.Near(51.97525f + 2 * 9.80665f, heli.constantForce.force.y);
        Assert.Same(sprites[2], button.sprite);

        Host.Click(Scenes.loadButton);
        Assert.False(heli.loadJoint.enabled);
        Assert.Equal(51.97525f, heli.constantForce.force.y);
        Assert.Same(sprites[0], button.sprite);
    }

    [Fact]
    public void Hook_renames_coal_while_carried_and_gives_its_tag_back_on_release_and_a_restart_while_carrying_leaves_the_hook_working()
    {
        Play.Level(63);
        GameObject coal = Play.Place(Scenes.itemsManager.loads[5]);
        Host.Click(Scenes.loadButton);
        Play.Touch(Play.Heli.handlerTrigger, coal);
        // Coal is tagged TempTag while carried and gets its Coal tag back on release.
        Assert.Equal("TempTag", coal.tag);

        Host.Click(Scenes.loadButton);
        Assert.Equal("Coal", coal.tag);

        Host.Click(Scenes.loadButton);
        Play.Touch(Play.Heli.handlerTrigger, coal);
        // After a restart mid-carry, two clicks with no load in reach must leave the joint off.
        Play.Restart();
        Host.Frame();
        Host.Click(Scenes.loadButton);
        Host.Click(Scenes.loadButton);
        Assert.False(Play.Heli.loadJoint.enabled);
    }

    [Theory]
    [InlineData(0, false)]
    [InlineData(10, true)]
    public void Only_helicopter_10_takes_a_heavy_load_and_lifting_it_frees_the_stopper(int helicopter, bool taken)
    {
        Play.Level(5, helicopter);
        GameObject heavy = Play.Thing("HeavyLoad", "Heavy Load");
        heavy.AddComponent<Rigidbody2D>();
        GameObject ground = Play.Thing();
        HeavyLoadGround stand = ground.AddComponent<HeavyLoadGround>();
        stand.stopper = new GameObject("Stopper");

        Host.Click(Scenes.loadButton);
        Play.Touch(Play.Heli.handlerTrigger, heavy);
        // Only helicopter 10 joins the heavy load, which is retagged Heli11. The upward force
        // stays 51.97525 either way, with no weight added.
        Assert.Equal(taken, Play.Heli.loadJoint.enabled);
        Assert.Equal(taken ? "Heli11" : "HeavyLoad", heavy.tag);
        Assert.Equal(51.97525f, Play.Heli.constantForce.force.y);

        Play.Touch(ground, heavy, "Exit");
        // When the load leaves the ground, the stopper is switched off only if the load was taken.
        Assert.Equal(!taken, stand.stopper.activeSelf);

        Host.Click(Scenes.loadButton);
        Assert.Equal("HeavyLoad", heavy.tag);
    }

    [Fact]
    public void J8_Helicopter_8_drops_a_bomb_then_its_button_cools_down_for_2_5_seconds()
    {
        Play.Level(5, 8);
        Button button = Ability.GetComponent<Button>();
        // Index 1 follows the stub's order: the object itself first, then its children depth
        // first.
        Image cooldown = Ability.GetComponentsInChildren<Image>()[1];

        Assert.True(Host.Click(button));
        Assert.Single(GameObject.FindGameObjectsWithTag("Bomb"));
        // A click during the cooldown is expected to report false, with the cooldown image full.
        // At 1.25 s, half of 2.5, the image is half full, and at 2.55 s the button works again.
        Assert.False(Host.Click(button));
        Assert.Equal(1f, cooldown.fillAmount);

        Play.Seconds(1.25f);
        Play.Near(0.5f, cooldown.fillAmount, 0.01f);
        Play.Seconds(1.3f);
        Assert.True(Host.Click(button));
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("Bomb").Length);
    }

    [Fact]
    public void Helicopter_9_cannon_fires_every_0_1_s_while_held_even_when_pressed_again_at_once()
    {
        Play.Level(5, 9);
        Button button = Ability.GetComponent<Button>();
        Host.PointerDown(button, Vector2.zero);
        Assert.True(Scenes.helicopterActivator.gameSound.isPlaying);

        // Held for 0.5 s, the cannon fires 5 bullets, one every 0.1 s. After release the sound
        // stops and one more bullet appears. A quick release and re-press then adds 4 more within
        // 0.45 s and a frame.
        Play.Seconds(0.5f);
        Assert.Equal(5, GameObject.FindGameObjectsWithTag("Bullet").Length);

        Host.PointerUp(button, Vector2.zero);
        Assert.False(Scenes.helicopterActivator.gameSound.isPlaying);
        Play.Seconds(0.5f);
        Assert.Equal(6, GameObject.FindGameObjectsWithTag("Bullet").Length);

        Host.PointerDown(button, Vector2.zero);
        Host.Frame();
        Host.PointerUp(button, Vector2.zero);
        Host.PointerDown(button, Vector2.zero);
        Play.Seconds(0.45f);
        Assert.Equal(10, GameObject.FindGameObjectsWithTag("Bullet").Length);
    }

    [Fact]
    public void Helicopter_11_fires_its_mounted_rocket_which_launches_as_it_leaves_and_cools_down_2_s()
    {
        Play.Level(5, 11);
        Button button = Ability.GetComponent<Button>();
        FixedJoint2D mount = Play.Heli.rocketJoint;
        Rigidbody2D fired = mount.connectedBody;

        Host.Click(button);
        // The mount holds a new rocket at once, the fired rocket weighs 0.1, and a second click is
        // refused.
        Assert.NotSame(fired, mount.connectedBody);
        Assert.Equal(0.1f, fired.mass);
        Assert.False(Host.Click(button));

        RocketTrigger rocket = fired.GetComponent<RocketTrigger>();
        Play.Touch(Play.Heli, rocket, "Exit");
        // When the rocket leaves the helicopter its smoke comes on, and within 5 frames it moves
        // right. After 2 s the button works again.
        Assert.True(rocket.smoke.activeSelf);
        Host.Frames(5);
        Assert.True(fired.velocity.x > 0);

        Play.Seconds(2f);
        Assert.True(Host.Click(button));
    }

    [Fact]
    public void Helicopter_7_lightning_over_both_power_triggers_breaks_the_bridge_and_frees_the_lose_trigger()
    {
        Play.Level(5, 7);
        var lose = new GameObject("Lose Trigger");
        Rigidbody2D bridge = new GameObject("Bridge").AddComponent<Rigidbody2D>();
        bridge.freezeRotation = true;
        // Builds a power trigger at the given x, with a sprite renderer and an audio source, tied
        // to the shared bridge and lose trigger. The two triggers are then set to name each other.
        ElectricityTrigger Power(float x)
        {
            GameObject go = Play.Thing(name: "Power");
            go.transform.position = new Vector3(x, 0, 0);
            go.AddComponent<SpriteRenderer>();
            go.AddComponent<AudioSource>();
            ElectricityTrigger power = go.AddComponent<ElectricityTrigger>();
            power.bridge = bridge;
            power.loseTrigger = lose;
            return power;
        }
        ElectricityTrigger first = Power(20), second = Power(30);
        first.secondTrigger = second;
        second.secondTrigger = first;
        HelicopterActivator activator = Scenes.helicopterActivator;

        Host.PointerDown(Ability.GetComponent<Button>(), Vector2.zero);
        Assert.True(Play.Heli.lightningObject.activeSelf);
        Play.Touch(Play.Heli, first);
        Assert.False(activator.noElectricity);
        Play.Touch(Play.Heli, first, "Stay");
        // While the helicopter stays over the trigger, the lightning's second child sits on it.
        // After 0.6 s there, the trigger is destroyed, the bridge's rotation is freed, the lose
        // trigger is shown and noElectricity is set.
        Assert.Equal(first.transform.position, Play.Heli.lightningObject.transform.GetChild(1).position);

        Play.Seconds(0.6f);
        Assert.True(first.destroyed);
        Assert.False(bridge.freezeRotation);
        Assert.True(lose.activeSelf);
        Assert.True(activator.noElectricity);

        Play.Touch(Play.Heli, second, "Stay");
        Play.Seconds(0.6f);
        // After 0.6 s over the second trigger, the lose trigger is hidden again, and releasing the
        // button hides the lightning.
        Assert.False(lose.activeSelf);

        Host.PointerUp(Ability.GetComponent<Button>(), Vector2.zero);
        Assert.False(Play.Heli.lightningObject.activeSelf);
    }
}
