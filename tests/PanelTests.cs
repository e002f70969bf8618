/*
 * Drives the game scene through its panels and level flow: the timer and win gold, the delayed
 * lose panel, crashes, Escape handling, restart, next level, exit, tips and the tutorial. Each
 * test starts from Play.Level, which builds a fresh world and save, loads the launch and game
 * scenes and runs one frame. The test then acts through Host clicks, contacts and frames and
 * asserts on the canvas, the Scenes objects and the returned save. Panels are found by name prefix
 * among the canvas children, so a test sees only open copies.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PanelTests
{
    /// <summary>
    /// Touching the helicopter to the vehicle manager's collider starts the level and the clock;
    /// the restart test checks that the vehicle stays put until this contact.
    /// </summary>
    static void StartLevel() => Play.Touch(Play.Heli, Scenes.vehicleManager);

    /// <summary>
    /// Reports a contact between the vehicle and the WinTrigger found under the current level's
    /// items, which the game treats as a win.
    /// </summary>
    static void Win() => Host.Contact(Play.Vehicle.GetComponent<Collider2D>(), Scenes.itemsManager.currentItems.GetComponentInChildren<WinTrigger>().GetComponent<Collider2D>());

    static void Escape()
    {
        // The frame after the press lets the game's per-frame code read the key.
        Host.Press(KeyCode.Escape);
        Host.Frame();
    }

    /// <summary>A press and release over the screen, which ends the tutorial's slide step.</summary>
    static void Slide()
    {
        Host.Mouse(new Vector3(640, 360, 0), true);
        Host.Frame();
        Host.Mouse(new Vector3(640, 360, 0), false);
        Host.Frame();
    }

    /// <summary>
    /// The gold earned is read from the second Text found under the open win panel.
    /// </summary>
    static string WinGold => Play.Panel("WinPanel").GetComponentsInChildren<Text>()[1].text;

    /// <summary>
    /// Looks only at direct children, not grandchildren, and returns the first match or null; the
    /// tutorial tests use it on the canvas and the tutorial manager.
    /// </summary>
    static GameObject Child(Transform parent, string name)
    {
        for (int i = 0; i < parent.childCount; i++)
            if (parent.GetChild(i).name == name)
                return parent.GetChild(i).gameObject;
        return null;
    }

    [Fact]
    public void J13_Timer_shows_the_three_star_time_left_and_a_win_pays_base_gold_plus_the_time_bonus()
    {
        // Level 5's clock starts at 1:14:00 (see the restart test); the one 0.75 s frame takes it
        // to 1:13:25, read as minutes, seconds and hundredths.
        SerializationData save = Play.Level(5);
        StartLevel();
        Host.Frame(0.75f);
        Assert.Equal("1:13:25", Scenes.uiManager.timeCounter.text);

        // With 73.25 s left the win pays 1325 gold, 825 above the 500 base seen in the one-star
        // test, and records three stars.
        Win();
        Assert.Equal("1325", WinGold);
        Assert.Equal(3, save.levels[5]);
        Assert.Equal(1325, save.gold);
        Assert.False(Scenes.uiManager.timeCounter.enabled);
        // After 2.5 s the win panel has one star copy in each of its three slots, and the top gold
        // text shows the new total.
        Play.Seconds(2.5f);
        Transform[] slots = Play.Panel("WinPanel").GetComponentsInChildren<Transform>().Where(t => t.name == "Win Star(Clone)").Select(t => t.parent).ToArray();
        Assert.Equal(new[] { "Slot 0", "Slot 1", "Slot 2" }, slots.Select(t => t.name));
        Assert.Equal("1325", Scenes.uiManager.goldText.text);
    }

    [Fact]
    public void Star_windows_fall_to_two_stars_for_a_quarter_of_the_time_and_the_best_stars_are_kept()
    {
        // The save already holds three stars for level 5, so the two-star win below must not lower
        // it.
        SerializationData save = Play.Level(5, edit: s => s.levels[5] = 3);
        Image[] stars = Scenes.uiManager.timeStars;
        StartLevel();
        // 301 frames of 0.25 s are 75.25 s, past the 74 s on the full clock, so it now counts down
        // the two-star window and the third star image is off.
        Host.Frames(301, 0.25f);
        Assert.Equal("0:17:50", Scenes.uiManager.timeCounter.text);
        Assert.False(stars[2].enabled);
        // The two remaining stars sit at x -75 and -45, centred on -60, where a single star goes
        // in the next test.
        Assert.Equal(new Vector2(-75, -103), stars[0].rectTransform.anchoredPosition);
        Assert.Equal(new Vector2(-45, -103), stars[1].rectTransform.anchoredPosition);

        Win();
        // The two-star win pays 587, which is 87 above the base.
        Assert.Equal("587", WinGold);
        Assert.Equal(3, save.levels[5]);
    }

    [Fact]
    public void After_both_windows_the_clock_stops_at_zero_and_a_win_gives_one_star_and_the_base_gold()
    {
        SerializationData save = Play.Level(5);
        StartLevel();
        // 372 frames of 0.25 s are 93 s, enough to run out both windows; the ten extra frames show
        // the clock holds at zero rather than going below it.
        Host.Frames(297 + 75, 0.25f);
        Assert.Equal("0:00:00", Scenes.uiManager.timeCounter.text);
        Assert.False(Scenes.uiManager.timeStars[1].enabled);
        Assert.Equal(new Vector2(-60, -103), Scenes.uiManager.timeStars[0].rectTransform.anchoredPosition);
        Host.Frames(10, 0.25f);
        Assert.Equal("0:00:00", Scenes.uiManager.timeCounter.text);

        Win();
        // With no time left the win pays only the 500 base and stores one star.
        Assert.Equal("500", WinGold);
        Assert.Equal(1, save.levels[5]);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void Lose_panel_opens_1_s_after_the_end_with_a_watch_ad_button_only_when_a_rewarded_ad_is_ready(bool adReady)
    {
        Play.Level(5);
        // LoadAds(0) readies a rewarded ad, which is what makes the watch-ad button appear.
        if (adReady)
            Scenes.globalFunctions.LoadAds(0);
        Scenes.uiManager.PreGameOver();
        // 0.9 s is 45 frames of 0.02 s and the panel is still absent; 10 more frames, 1.1 s in
        // all, make it appear.
        Play.Seconds(0.9f);
        Assert.Null(Play.Panel("LosePanel"));
        Play.Seconds(0.2f);

        GameObject panel = Play.Panel("LosePanel");
        Assert.NotNull(panel);
        Assert.Equal(adReady, panel.GetComponentsInChildren<Transform>().Any(t => t.name == "Watch Ad(Clone)"));
        // GetComponentsInChildren returns the panel's own RectTransform first, so index 1 is the
        // first child, sized 450 by 480 only when the ad button is added.
        Assert.Equal(adReady ? new Vector2(450, 480) : Vector2.zero, panel.GetComponentsInChildren<RectTransform>()[1].sizeDelta);
        Assert.False(Scenes.uiManager.timeCounter.enabled);
    }

    [Fact]
    public void Crash_into_the_vehicle_wrecks_both_and_ends_the_run_once()
    {
        Play.Level(5);
        HelicopterController heli = Play.Heli;
        AudioSource sounds = Scenes.globalFunctions.GetComponent<AudioSource>();
        // The helicopter hitting the vehicle wrecks both: explosion and smoke shown, sprite kept
        // visible, force and engine sound off, steering blocked and the crash sound playing.
        Play.Touch(heli, Play.Vehicle);

        Assert.True(heli.explodeObject.activeSelf && heli.smokeObject.activeSelf);
        Assert.True(heli.GetComponent<SpriteRenderer>().enabled);
        Assert.False(heli.constantForce.enabled || heli.helicopterSound.enabled);
        Assert.True(Scenes.helicopterActivator.blockSteer);
        Assert.True(Scenes.vehicleManager.vehicleSmoke.activeSelf);
        Assert.True(sounds.isPlaying);

        // By two seconds the lose panel has opened; a second crash into an obstacle must not start
        // the crash sound again.
        Play.Seconds(2f);
        Play.Touch(heli, Play.Thing("Obstacle"));
        Assert.False(sounds.isPlaying);
        Assert.NotNull(Play.Panel("LosePanel"));
    }

    [Fact]
    public void J14_Escape_closes_the_topmost_panel_or_opens_the_pause_panel_and_is_ignored_after_a_win()
    {
        // Marking tip 0 unseen makes its tip panel open by itself; the tutorial panel is then
        // stacked above it.
        Play.Level(1, edit: s => s.showTips[0] = false);
        Assert.NotNull(Play.Panel("TipPanel 0"));
        Scenes.tutorialManager.InstantiateTutorialPanel();

        // Each Escape closes only the topmost open panel, and with none open it opens the pause
        // panel.
        Escape();
        Assert.Null(Play.Panel("TutorialPanel"));
        Assert.NotNull(Play.Panel("TipPanel 0"));
        Escape();
        Assert.Null(Play.Panel("TipPanel 0"));
        Escape();
        Assert.NotNull(Play.Panel("PausePanel"));
        // Pause button index 2 opens options; Escape then closes options and leaves pause
        // underneath.
        Host.Click(Play.PanelButton("PausePanel", 2));
        Assert.NotNull(Play.Panel("OptionsPanel"));
        Escape();
        Assert.Null(Play.Panel("OptionsPanel"));
        Assert.NotNull(Play.Panel("PausePanel"));
        Escape();
        Assert.Null(Play.Panel("PausePanel"));

        // After a win Escape no longer opens the pause panel.
        Win();
        Escape();
        Assert.Null(Play.Panel("PausePanel"));
    }

    [Fact]
    public void Restart_rebuilds_the_level_in_place_and_leaves_nothing_of_the_old_run_running()
    {
        SerializationData save = Play.Level(5);
        // The old items and helicopter are kept so the test can see them destroyed after the
        // restart.
        GameObject items = Scenes.itemsManager.currentItems;
        HelicopterController heli = Play.Heli;
        StartLevel();
        Scenes.uiManager.PreGameOver();
        Play.Seconds(1.1f);
        // adCounter is read after the first start so the restart's own increment of one can be
        // checked.
        int starts = save.adCounter;

        // Lose panel button 0 restarts, and a loading panel covers the rebuild.
        Host.Click(Play.PanelButton("LosePanel", 0));
        Assert.NotNull(Play.Panel("LoadingPanel"));
        Host.Frame();
        // Destroyed Unity objects compare equal to null, so this proves the old items and
        // helicopter were removed within one frame.
        Assert.True(items == null && heli == null);
        Assert.Equal("Items 5(Clone)", Scenes.itemsManager.currentItems.name);
        // The rebuilt level shows a full clock again, with steering unblocked and the camera
        // button back.
        Assert.Equal("1:14:00", Scenes.uiManager.timeCounter.text);
        Assert.Equal(starts + 1, save.adCounter);
        Assert.False(Scenes.helicopterActivator.blockSteer);
        Assert.True(Scenes.cameraButton.gameObject.activeSelf);
        Play.Seconds(0.3f);
        Assert.Null(Play.Panel("LosePanel"));
        Assert.Null(Play.Panel("LoadingPanel"));

        // Restarting within the 1 s delay must cancel the pending lose panel.
        Scenes.uiManager.PreGameOver();
        Play.Restart();
        Play.Seconds(1.1f);
        Assert.Null(Play.Panel("LosePanel"));

        // On level 16, after a restart mid-run, the vehicle must not move until the helicopter
        // touches it again; one second later it runs at about 1 unit per second.
        Play.Level(16);
        StartLevel();
        Play.Seconds(0.5f);
        Play.Restart();
        Host.Frame();
        Vector3 moored = Play.Vehicle.transform.position;
        Play.Seconds(1);
        Assert.Equal(moored, Play.Vehicle.transform.position);
        StartLevel();
        Play.Seconds(1);
        Assert.InRange(Play.Vehicle.GetComponent<Rigidbody2D>().velocity.x, 0.9f, 1.1f);
    }

    [Fact]
    public void Next_level_after_a_win_goes_on_and_wraps_from_99_to_0()
    {
        // Winning on level 99 and pressing win panel button 2 wraps the current level to 0,
        // loading Items 0 and showing the tutorial button there.
        SerializationData save = Play.Level(99);
        Win();
        Host.Click(Play.PanelButton("WinPanel", 2));
        Host.Frame();
        Assert.Equal(0, save.currentLevel);
        Assert.Equal("Items 0(Clone)", Scenes.itemsManager.currentItems.name);
        Assert.True(Scenes.tutorialButton.gameObject.activeSelf);
        Assert.Null(Play.Panel("WinPanel"));
    }

    [Fact]
    public void Exit_goes_back_through_the_loading_scene_to_the_menu()
    {
        SerializationData save = Play.Level(5);
        // Pause button index 3 exits: the save's current level becomes -1, the next frame is in
        // the loading scene and four more frames reach the menu.
        Host.Click(Scenes.pauseButton);
        Host.Click(Play.PanelButton("PausePanel", 3));
        Assert.Equal(-1, save.currentLevel);
        Host.Frame();
        Assert.Equal("LoadingScene", Host.scene);
        Host.Frames(4);
        Assert.Equal("MenuScene", Host.scene);
    }

    [Fact]
    public void Tip_panel_opens_by_itself_only_the_first_time_and_its_button_and_video_link_stay()
    {
        // The edit marks tip 0 unseen, yet after loading it reads true, so opening the tip by
        // itself also marks it seen.
        SerializationData save = Play.Level(1, edit: s => s.showTips[0] = false);
        Assert.True(save.showTips[0]);
        // After the tip is closed with button 0 and the level restarted, no tip panel opens by
        // itself, but the tip button stays.
        Host.Click(Play.PanelButton("TipPanel 0", 0));
        Play.Restart();
        Host.Frame();
        Assert.Null(Play.Panel("TipPanel"));
        Assert.True(Scenes.tipButton.gameObject.activeSelf);

        // Button 1 of the reopened tip panel opens the video address.
        Host.Click(Scenes.tipButton);
        Host.Click(Play.PanelButton("TipPanel 0", 1));
        Assert.Equal("https://www.youtube.com/watch?v=VIDEO_ID&feature=youtu.be", Application.openedURL);
    }

    /// <summary>
    /// Tutorial triggers are spawned as children of the tutorial manager, so Step finds them there
    /// by clone name.
    /// </summary>
    static GameObject Step(string name) => Child(Scenes.tutorialManager.transform, name);

    [Fact]
    public void J15_Tutorial_runs_its_twelve_steps_in_order()
    {
        // With the tutorial unseen its panel opens; button 0 (yes) marks it seen, disables the
        // joystick, load and tip buttons and shows the first canvas arrow.
        SerializationData save = Play.Level(0, edit: s => s.tutorial = false);
        TutorialManager tutorial = Scenes.tutorialManager;
        Assert.True(save.tutorial);
        Host.Click(tutorial.tutorialPanel.GetComponentsInChildren<Button>()[0]);
        Host.Frame();
        Assert.False(Scenes.joystick.enabled || Scenes.loadButton.enabled || Scenes.tipButton.enabled);
        Assert.NotNull(Child(Scenes.canvas, "Canvas Arrow 0(Clone)"));

        // The camera button shows a slide tip that one press and release removes; the second
        // camera press disables the camera button and gives the joystick back.
        Host.Click(Scenes.cameraButton);
        Host.Frame();
        Assert.NotNull(Child(Scenes.canvas, "Slide Tip(Clone)"));
        Slide();
        Assert.Null(Child(Scenes.canvas, "Slide Tip(Clone)"));
        Host.Click(Scenes.cameraButton);
        Host.Frame();
        Assert.False(Scenes.cameraButton.enabled);
        Assert.True(Scenes.joystick.enabled);
        // Trigger 0 does not exist yet; it appears only after the joystick has been pressed and
        // released.
        Assert.Null(Step("Tutorial Trigger 0(Clone)"));

        Host.PointerDown(Scenes.joystick, new Vector2(260, 240));
        Host.Frame();
        Host.PointerUp(Scenes.joystick, new Vector2(260, 240));
        // From here each trigger is reached by the object its step expects: the helicopter body,
        // its handler trigger, then loads.
        Play.Touch(Play.Heli, Step("Tutorial Trigger 0(Clone)"));
        Host.Frame();
        Assert.True(Scenes.loadButton.enabled);
        Host.Click(Scenes.loadButton);
        Host.Frame();
        Assert.False(Scenes.loadButton.enabled);
        Play.Touch(Play.Heli.handlerTrigger, Step("Tutorial Trigger 1(Clone)"));
        Host.Frame();
        Play.Touch(Play.Heli, Step("Tutorial Trigger 2(Clone)"));
        Host.Frame();
        // A load touching trigger 3 leaves it in place; only a load reaching trigger 4 removes
        // trigger 3.
        Play.Touch(Step("Tutorial Trigger 3(Clone)"), Play.Thing("Load"));
        Assert.NotNull(Step("Tutorial Trigger 3(Clone)"));
        Play.Touch(Step("Tutorial Trigger 4(Clone)"), Play.Thing("Load"));
        Host.Frame();
        Assert.Null(Step("Tutorial Trigger 3(Clone)"));
        // Dropping the load, starting the level and a speed-up click lead to the vehicle reaching
        // trigger 5, which opens the end panel and spawns trigger 6.
        Host.Click(Scenes.loadButton);
        StartLevel();
        Host.Click(Scenes.speedUpButton);
        Host.Frame();
        Play.Touch(Step("Tutorial Trigger 5(Clone)"), Play.Vehicle);
        Host.Frame();

        Assert.NotNull(tutorial.tutorialEndPanel);
        Assert.NotNull(Step("Tutorial Trigger 6(Clone)"));
        // Closing the end panel ends the tutorial: the tip button is enabled again and trigger 6
        // is removed.
        Host.Click(tutorial.tutorialEndPanel.GetComponentInChildren<Button>());
        Host.Frame();
        Assert.True(tutorial.tutorialEndPanel == null);
        Assert.True(Scenes.tipButton.enabled);
        Assert.Null(Step("Tutorial Trigger 6(Clone)"));
    }

    [Fact]
    public void Tutorial_no_just_closes_and_a_restart_mid_tutorial_gives_the_controls_back()
    {
        Play.Level(0, edit: s => s.tutorial = false);
        TutorialManager tutorial = Scenes.tutorialManager;
        // Button 1 (no) only closes the panel and leaves the joystick enabled.
        Host.Click(tutorial.tutorialPanel.GetComponentsInChildren<Button>()[1]);
        Host.Frame();
        Assert.True(tutorial.tutorialPanel == null);
        Assert.True(Scenes.joystick.enabled);

        // A restart right after the camera step must re-enable every control, remove the slide tip
        // and take the camera out of tutorial use.
        Host.Click(Scenes.tutorialButton);
        Host.Click(tutorial.tutorialPanel.GetComponentsInChildren<Button>()[0]);
        Host.Click(Scenes.cameraButton);
        Play.Restart();
        Host.Frame();
        Assert.True(Scenes.joystick.enabled && Scenes.loadButton.enabled && Scenes.tipButton.enabled && Scenes.tutorialButton.enabled);
        Assert.Null(Child(Scenes.canvas, "Slide Tip(Clone)"));
        Assert.False(Scenes.cameraController.tutorialUse);

        // A restart after the slide step must leave the camera button usable in its normal
        // floating mode, with no slide tip.
        Host.Click(Scenes.tutorialButton);
        Host.Click(tutorial.tutorialPanel.GetComponentsInChildren<Button>()[0]);
        Host.Click(Scenes.cameraButton);
        Slide();
        Host.Click(Scenes.cameraButton);
        Play.Restart();
        Host.Frame();
        Assert.True(Scenes.cameraButton.enabled);
        Host.Click(Scenes.cameraButton);
        Host.Frame();
        Assert.Null(Child(Scenes.canvas, "Slide Tip(Clone)"));
        Assert.True(Scenes.cameraController.floatingCameraMode);
    }

    [Fact]
    public void J24_Arrow_blinks_its_image_or_else_its_sprite_every_half_second()
    {
        Play.Level(0);
        // One canvas arrow (Image) and one terrain arrow (SpriteRenderer) are spawned; both are
        // off after 0.5 s and back on after 1 s.
        Image image = Object.Instantiate(Scenes.tutorialManager.canvasArrows[0], Scenes.canvas).GetComponent<Image>();
        SpriteRenderer sprite = Object.Instantiate(Scenes.tutorialManager.terrainArrows[0]).GetComponent<SpriteRenderer>();
        Host.Frame();
        Play.Seconds(0.5f);
        Assert.False(image.enabled || sprite.enabled);
        Play.Seconds(0.5f);
        Assert.True(image.enabled && sprite.enabled);
    }
}
