/*
 * Drives the global functions object through a running level 5 and checks what it changes: the
 * gold counter, the options panel, button sounds, and ad loading and showing. Each test starts the
 * level through Play and acts through Host clicks, key presses and frame or time steps. It then
 * reads the results from the save data, the scene objects and the ad log.
 */
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GlobalFunctionsTests
{
    [Fact]
    public void J19_Gold_counter_adds_to_the_save_and_counts_the_shown_figure_up_to_it()
    {
        SerializationData save = Play.Level(5, edit: s => s.gold = 1000);
        Text gold = Scenes.uiManager.goldText;
        Assert.Equal("1000", gold.text);

        // The save grows by the full 500 at once. The shown text counts from 1000 toward 1500, so
        // half a second in it lies strictly between the two, and by 1.1 seconds it has arrived.
        Scenes.globalFunctions.SetGoldText(500);
        Assert.Equal(1500, save.gold);
        Play.Seconds(0.5f);
        Assert.InRange(int.Parse(gold.text), 1001, 1499);
        Play.Seconds(0.6f);
        Assert.Equal("1500", gold.text);

        // A second gain starts a new count toward 1700, and one frame later the text has not
        // reached it. Stopping the animation jumps straight to the target, and the next frame
        // leaves it there.
        Scenes.globalFunctions.SetGoldText(200);
        Host.Frame();
        Assert.NotEqual("1700", gold.text);
        Scenes.globalFunctions.StopGoldAnimation();
        Assert.Equal("1700", gold.text);
        Host.Frame();
        Assert.Equal("1700", gold.text);
    }

    [Fact]
    public void J20_Options_panel_opens_on_the_canvas_switches_sounds_and_closes_by_its_button_or_Escape()
    {
        SerializationData save = Play.Level(5);
        GlobalFunctions functions = Scenes.globalFunctions;
        // The pause panel's third button opens the options panel, which is parented to the scene
        // canvas.
        Host.Click(Scenes.pauseButton);
        Host.Click(Play.PanelButton("PausePanel", 2));
        GameObject options = functions.optionsPanel;
        Assert.Same(Scenes.canvas, options.transform.parent);

        // The panel's first button flips soundsOnOff to 1 and back to 0. Its second button closes
        // the panel, which is gone one frame later.
        Host.Click(options.GetComponentsInChildren<Button>()[0]);
        Assert.Equal(1, save.soundsOnOff);
        Host.Click(options.GetComponentsInChildren<Button>()[0]);
        Assert.Equal(0, save.soundsOnOff);
        Host.Click(options.GetComponentsInChildren<Button>()[1]);
        Host.Frame();
        Assert.True(functions.optionsPanel == null);

        // Escape also closes a panel opened directly, and it leaves the pause panel underneath in
        // place.
        functions.InstantiateOptionsPanel();
        Host.Press(KeyCode.Escape);
        Host.Frame();
        Assert.True(functions.optionsPanel == null);
        Assert.NotNull(Play.Panel("PausePanel"));
    }

    [Fact]
    public void J21_Button_sounds_play_the_numbered_clip_and_nothing_while_sounds_are_off()
    {
        SerializationData save = Play.Level(5);
        AudioSource audio = Scenes.globalFunctions.GetComponent<AudioSource>();
        // Short sound 3 is still playing after one second and has ended by two, while the general
        // button sound ends within 0.3 seconds.
        Scenes.uiManager.PlayShortSound(3);
        Play.Seconds(1f);
        Assert.True(audio.isPlaying);
        Play.Seconds(1f);
        Assert.False(audio.isPlaying);

        Scenes.globalFunctions.PlayButtonSound(ButtonSounds.general);
        Assert.True(audio.isPlaying);
        Play.Seconds(0.3f);
        Assert.False(audio.isPlaying);

        // With soundsOnOff at 1, neither the noSound request nor the pause button click plays any
        // audio.
        save.soundsOnOff = 1;
        Scenes.globalFunctions.PlayButtonSound(ButtonSounds.noSound);
        Host.Click(Scenes.pauseButton);
        Assert.False(audio.isPlaying);
    }

    [Fact]
    public void J22_Ads_load_with_the_chosen_kind_a_banner_shows_with_panels_and_an_interstitial_resets_adCounter()
    {
        SerializationData save = Play.Level(5);
        GlobalFunctions functions = Scenes.globalFunctions;
        // Before any LoadAds call, checking ads and pausing add nothing to the log.
        functions.CheckAndLoadAds();
        Host.Click(Scenes.pauseButton);
        Assert.Empty(Ad.log);
        Host.Click(Play.PanelButton("PausePanel", 0));

        // LoadAds(1) loads the banner, the interstitial and the rewarded ad in that order, all
        // non-personalised. Afterwards, pausing shows the banner and resuming through the first
        // pause button hides it.
        functions.LoadAds(1);
        Assert.Equal(new[] { "BannerView load non-personalised", "InterstitialAd load non-personalised", "RewardedAd load non-personalised" }, Ad.log);
        Ad.log.Clear();
        Host.Click(Scenes.pauseButton);
        Host.Click(Play.PanelButton("PausePanel", 0));
        Assert.Equal(new[] { "BannerView show", "BannerView hide" }, Ad.log);

        Ad.log.Clear();
        // With adCounter at 3, the game-over path shows the banner and, about a second later, an
        // interstitial. It then resets adCounter to 0 and reloads the interstitial at once.
        save.adCounter = 3;
        Scenes.uiManager.PreGameOver();
        Play.Seconds(1.1f);
        Assert.Equal(0, save.adCounter);
        Assert.Equal(new[] { "BannerView show", "InterstitialAd show", "InterstitialAd load non-personalised" }, Ad.log);

        Ad.log.Clear();
        // Watching the rewarded ad from the lose panel reloads it, so RewardedLoaded reports true
        // again.
        Host.Click(Play.Panel("LosePanel").GetComponentsInChildren<Button>().Single(b => b.name == "Watch Ad(Clone)"));
        Assert.Equal(new[] { "RewardedAd show", "RewardedAd load non-personalised" }, Ad.log);
        Assert.True(functions.RewardedLoaded());
    }

    [Fact]
    public void Exit_shows_an_interstitial_whenever_a_level_was_started_since_the_last_one()
    {
        SerializationData save = Play.Level(5);
        Scenes.globalFunctions.LoadAds(0);
        Ad.log.Clear();
        Host.Click(Scenes.pauseButton);
        // The fourth pause button exits the level. It shows an interstitial and leaves adCounter
        // at 0 without the test raising it first.
        Host.Click(Play.PanelButton("PausePanel", 3));
        Assert.Contains("InterstitialAd show", Ad.log);
        Assert.Equal(0, save.adCounter);
    }
}
