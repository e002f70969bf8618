/*
 * Tests the vehicles run by the vehicle manager: starting on the helicopter's touch, the
 * three-gear speed-up button, stopping at the win flag, the ships' velocity ramp, the jeep and its
 * triggers, the progress icons and the coal-fuelled train. Each test loads a level whose items
 * hold the vehicle kind under test, then drives it with contacts, clicks and timed frames from
 * Play and Host.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class VehicleTests
{
    static void StartLevel() => Play.Touch(Play.Heli, Scenes.vehicleManager);

    /// <summary>
    /// The win flag is the collider of the WinTrigger under the current level's items.
    /// </summary>
    static Collider2D Flag => Scenes.itemsManager.currentItems.GetComponentInChildren<WinTrigger>().GetComponent<Collider2D>();

    [Fact]
    public void J10_Touching_the_vehicle_starts_the_level_once_and_the_speed_up_button_cycles_the_gears()
    {
        Play.Level(5);
        WheelJoint2D[] wheels = Play.Vehicle.GetComponents<WheelJoint2D>();
        Image button = Scenes.speedUpButton.GetComponent<Image>();
        Image secondArrow = Scenes.vehicleManager.secondArrowImage;
        Assert.False(Scenes.speedUpButton.gameObject.activeSelf);

        // The first touch starts the run: speed-up button shown, camera button hidden, every wheel
        // motor on and the clock ticking after a frame.
        StartLevel();
        Assert.True(Scenes.speedUpButton.gameObject.activeSelf);
        Assert.False(Scenes.cameraButton.gameObject.activeSelf);
        Assert.All(wheels, w => Assert.True(w.useMotor));
        string timer = Scenes.uiManager.timeCounter.text;
        Host.Frame();
        Assert.NotEqual(timer, Scenes.uiManager.timeCounter.text);

        // Each click moves to the next gear: -250 with a green button, -400 with the second arrow
        // lit, then back to -100 with the base colour.
        Host.Click(Scenes.speedUpButton);
        Assert.All(wheels, w => Assert.Equal(-250f, w.motor.motorSpeed));
        Assert.Equal(new Color(0f, 0.64f, 0.216f), button.color);
        Assert.False(secondArrow.enabled);
        Host.Click(Scenes.speedUpButton);
        Assert.All(wheels, w => Assert.Equal(-400f, w.motor.motorSpeed));
        Assert.True(secondArrow.enabled);
        Host.Click(Scenes.speedUpButton);
        Assert.All(wheels, w => Assert.Equal(-100f, w.motor.motorSpeed));
        Assert.Equal(Scenes.vehicleManager.buttonBaseColor, button.color);
        Assert.False(secondArrow.enabled);

        // Reaching the flag cuts the motors and sets drag 100 on each wheel's connected body; a
        // later touch must not start them again.
        Host.Contact(Play.Vehicle.GetComponent<Collider2D>(), Flag);
        Assert.All(wheels, w => Assert.False(w.useMotor));
        Assert.All(wheels, w => Assert.Equal(100f, w.connectedBody.drag));
        Assert.False(Scenes.speedUpButton.gameObject.activeSelf);
        StartLevel();
        Assert.All(wheels, w => Assert.False(w.useMotor));
    }

    [Fact]
    public void Ships_ramp_up_to_their_gear_speed_and_snap_down_after_a_gear_drop()
    {
        // Level 55 has two ships that gain about 1 unit per second each second, so 0.5 at 0.5 s
        // and 1 at 1.5 s within one 0.02 s frame's step, and they move together.
        Play.Level(55);
        Rigidbody2D ship = Play.Vehicle.GetComponent<Rigidbody2D>();
        Rigidbody2D second = Scenes.vehicleManager.vehicle2.GetComponent<Rigidbody2D>();
        StartLevel();

        Play.Seconds(0.5f);
        Play.Near(0.5f, ship.velocity.x, 0.021f);
        Play.Seconds(1f);
        Play.Near(1f, ship.velocity.x, 0.021f);
        Assert.Equal(ship.velocity, second.velocity);

        // Two clicks reach top gear, 2.2 after a frame; the third click drops the speed at once to
        // 1 instead of ramping down.
        Host.Click(Scenes.speedUpButton);
        Host.Click(Scenes.speedUpButton);
        Host.Frame();
        Assert.Equal(2.2f, ship.velocity.x);
        Host.Click(Scenes.speedUpButton);
        Host.Frame();
        Assert.Equal(1f, ship.velocity.x);
        Assert.Equal(1f, second.velocity.x);

        // After the win, a velocity zeroed by hand stays zero, so nothing pushes the ship any
        // more.
        Host.Contact(Play.Vehicle.GetComponent<Collider2D>(), Flag);
        ship.velocity = Vector2.zero;
        Host.Frame();
        Assert.Equal(0f, ship.velocity.x);
    }

    [Fact]
    public void Jeep_starts_with_the_vehicle_runs_faster_past_its_speed_trigger_and_a_jeep_lose_trigger_stops_it()
    {
        // Level 23 has one JeepTrigger, which the vehicle manager lists.
        Play.Level(23);
        JeepTrigger trigger = Scenes.itemsManager.currentItems.GetComponentInChildren<JeepTrigger>();
        Assert.Equal(new[] { trigger }, Scenes.vehicleManager.jeepTriggers);
        WheelJoint2D[] wheels = trigger.jeep.GetComponents<WheelJoint2D>();
        StartLevel();

        // The vehicle reaching the jeep trigger hides its construction and stop renderers and runs
        // the jeep at -100; the speed trigger raises that to -160, and one speed-up click sets
        // -400.
        Play.Touch(trigger, Play.Vehicle);
        Assert.False(trigger.construction.enabled || trigger.stop.enabled);
        Assert.All(wheels, w => Assert.True(w.useMotor));
        Assert.All(wheels, w => Assert.Equal(-100f, w.motor.motorSpeed));
        Play.Touch(trigger.speedTrigger, Play.Vehicle);
        Assert.All(wheels, w => Assert.Equal(-160f, w.motor.motorSpeed));
        Host.Click(Scenes.speedUpButton);
        Assert.All(wheels, w => Assert.Equal(-400f, w.motor.motorSpeed));

        LoseTrigger cannon = Scenes.itemsManager.currentItems.GetComponentsInChildren<LoseTrigger>().First(l => l.isJeep);
        // A jeep lose trigger stops and greys only the jeep: later clicks still set its motors,
        // and the trigger is not marked activated.
        Play.Touch(cannon, trigger.jeep);
        Assert.All(wheels, w => Assert.False(w.useMotor));
        Assert.Equal(new Color(0.4f, 0.4f, 0.4f), trigger.jeep.GetComponent<SpriteRenderer>().color);
        Host.Click(Scenes.speedUpButton);
        Assert.All(wheels, w => Assert.Equal(-400f, w.motor.motorSpeed));
        Assert.False(cannon.activated);
    }

    [Fact]
    public void A_load_dropped_on_the_jeep_ends_the_run_with_the_vehicle_exploding()
    {
        Play.Level(23);
        JeepTrigger trigger = Scenes.itemsManager.currentItems.GetComponentInChildren<JeepTrigger>();
        // A load landing on the jeep counts as a loss, with steering blocked and the vehicle's
        // smoke shown.
        Play.Touch(trigger.jeep, Play.Thing("Load"));
        Assert.True(Scenes.helicopterActivator.blockSteer);
        Assert.True(Scenes.vehicleManager.vehicleSmoke.activeSelf);
    }

    [Fact]
    public void Progress_icons_place_the_helicopter_and_the_vehicle_along_the_road()
    {
        Play.Level(5);
        Play.Heli.transform.position = new Vector3(56.5f, 2, 0);
        Play.Vehicle.transform.position = new Vector3(22.6f, -3, 0);
        Host.Frame();
        // The road is 100 + 400 wide and maps x 0..105 + 8.
        Play.Near(250f, Scenes.vehicleManager.helicopterIcon.anchoredPosition.x);
        Play.Near(100f, Scenes.vehicleManager.vehicleIcon.anchoredPosition.x);

        // Left of the road start, the helicopter icon sits at x 0, y 10.
        Play.Heli.transform.position = new Vector3(-5, 2, 0);
        Host.Frame();
        Assert.Equal(new Vector2(0, 10), Scenes.vehicleManager.helicopterIcon.anchoredPosition);
    }

    /// <summary>
    /// A stripe counts as lit when its renderer is enabled.
    /// </summary>
    static SpriteRenderer[] Lit(TrainController train) => train.stripes.Where(s => s.enabled).ToArray();

    [Fact]
    public void J11_Coal_fuels_the_train_which_burns_it_and_lights_one_stripe_per_ten_units()
    {
        Play.Level(63);
        TrainController train = Play.Vehicle.GetComponent<TrainController>();
        WheelJoint2D[] wheels = train.GetComponents<WheelJoint2D>();
        GameObject[] coal = Scenes.itemsManager.currentItems.GetComponentsInChildren<CoalTrigger>().Select(c => c.gameObject).ToArray();
        Host.Frame();
        Assert.All(wheels, w => Assert.False(w.useMotor));

        // Enter adds 50 fuel, and a Stay contact on the same coal adds nothing more; after a frame
        // only stripe 4 is lit (50 / 10 - 1), with smoke, motors and speed button on.
        Play.Touch(coal[0], Play.Vehicle);
        Play.Touch(coal[0], Play.Vehicle, "Stay");
        Assert.Equal(50, train.fuel);
        Host.Frame();
        Assert.Equal(new[] { train.stripes[4] }, Lit(train));
        Assert.True(train.smoke.activeSelf);
        Assert.All(wheels, w => Assert.True(w.useMotor));
        Assert.True(Scenes.speedUpButton.gameObject.activeSelf);

        // 1.52 s is 76 frames and burns one unit; the next coal brings fuel to 99 and the third
        // stops it at 100, lighting only stripe 9.
        Play.Seconds(1.52f);
        Assert.Equal(49, train.fuel);
        Play.Touch(coal[1], Play.Vehicle);
        Assert.Equal(99, train.fuel);
        Play.Touch(coal[2], Play.Vehicle);
        Assert.Equal(100, train.fuel);
        Host.Frame();
        Assert.Equal(new[] { train.stripes[9] }, Lit(train));

        // At zero fuel every stripe, the smoke, the motors and the speed button go off.
        train.fuel = 0;
        Host.Frame();
        Assert.Empty(Lit(train));
        Assert.False(train.smoke.activeSelf);
        Assert.All(wheels, w => Assert.False(w.useMotor));
        Assert.False(Scenes.speedUpButton.gameObject.activeSelf);
    }

    [Fact]
    public void Train_gears_set_its_motors_and_burn_fuel_faster()
    {
        // The train uses the same gear speeds as the other vehicles; in top gear 1.52 s burns four
        // to five units from 50, against the one unit seen in the first gear test.
        Play.Level(63);
        TrainController train = Play.Vehicle.GetComponent<TrainController>();
        WheelJoint2D wheel = train.GetComponents<WheelJoint2D>()[0];
        train.fuel = 50;
        Host.Frame();

        Host.Click(Scenes.speedUpButton);
        Assert.Equal(-250f, wheel.motor.motorSpeed);
        Host.Click(Scenes.speedUpButton);
        Assert.Equal(-400f, wheel.motor.motorSpeed);
        Assert.True(Scenes.vehicleManager.secondArrowImage.enabled);
        Play.Seconds(1.52f);
        Assert.InRange(train.fuel, 45, 46);
        Host.Click(Scenes.speedUpButton);
        Assert.Equal(-100f, wheel.motor.motorSpeed);
        Assert.False(Scenes.vehicleManager.secondArrowImage.enabled);
    }
}
