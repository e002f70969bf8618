/*
 * Checks the launch and loading scenes: creating or reading the save file, carrying old
 * PlayerPrefs values into it, loading ads by the saved statusEEA, and the timed switch to the menu
 * or game scene. Each test clears stored state with Play.Fresh and loads a scene through Host. It
 * then steps frames before reading SerializationData.currentData and the current scene name.
 */
using System.IO;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LaunchTests
{
    [Fact]
    public void J1_Launch_makes_a_fresh_save_and_opens_the_menu_after_2_5_seconds()
    {
        Play.Fresh();
        // Clearing currentData makes the launch build its own save, and halving timeScale shows
        // that the launch restores it to 1.
        SerializationData.currentData = null;
        Time.timeScale = 0.5f;
        Host.Load(Scenes.Launch);
        Host.Frame();
        Host.Frames(120);

        SerializationData save = SerializationData.currentData;
        Assert.Equal(1, save.gameStarts);
        // A fresh save has only the first of twelve helicopters unlocked and counts this launch as
        // its first start.
        Assert.Equal(new[] { true }.Concat(Enumerable.Repeat(false, 11)), save.helicoptersUnlocked);
        Assert.Equal(1f, Time.timeScale);
        // After 121 frames the launch scene is still showing. Ten frames later the menu has
        // loaded, and the global functions object is the one found by its tag.
        Assert.Equal(Scenes.Launch, Host.scene);
        Host.Frames(10);
        Assert.Equal("MenuScene", Host.scene);
        Assert.Same(Scenes.globalFunctions.gameObject, GameObject.FindGameObjectWithTag("GlobalFunctions"));
    }

    [Fact]
    public void Launch_loads_the_saved_file_and_counts_starts_only_up_to_100()
    {
        Play.Fresh();
        SerializationData save = Play.NewSave();
        save.gold = 77;
        // A save already at 100 starts is written to disk and currentData is cleared, so the
        // launch must read the file back.
        save.gameStarts = 100;
        Serializer.SaveData();
        SerializationData.currentData = null;

        Host.Load(Scenes.Launch);
        Host.Frame();

        // The loaded save is a new object with the stored gold, and gameStarts stays at 100 rather
        // than rising to 101.
        Assert.NotSame(save, SerializationData.currentData);
        Assert.Equal(77, SerializationData.currentData.gold);
        Assert.Equal(100, SerializationData.currentData.gameStarts);
    }

    [Fact]
    public void Launch_copies_old_PlayerPrefs_progress_into_the_save_then_clears_them()
    {
        Play.Fresh();
        // The old keys count from one where the save counts from zero: UnlockedLvl 8 becomes
        // currentLevel 7, Level2 becomes levels[1], and Helicopter11Part6 becomes
        // helicopterParts[11, 5]. The helicopter number in ActiveHelicopter3 and ActualHelicopter
        // keeps its value.
        PlayerPrefs.SetInt("GameStart", 5);
        PlayerPrefs.SetInt("ActiveHelicopter3", 1);
        PlayerPrefs.SetInt("UnlockedLvl", 8);
        PlayerPrefs.SetInt("Gold", 300);
        PlayerPrefs.SetInt("Level2", 3);
        PlayerPrefs.SetInt("ActualHelicopter", 3);
        PlayerPrefs.SetInt("Tutorial", 1);
        PlayerPrefs.SetInt("Helicopter11Part6", 4);

        Host.Load(Scenes.Launch);
        Host.Frame();

        SerializationData save = SerializationData.currentData;
        // GameStart 5 plus this launch gives 6 starts. The imported unlock replaces the default
        // first helicopter, and the old key reads 0 once it is cleared.
        Assert.Equal(6, save.gameStarts);
        Assert.False(save.helicoptersUnlocked[0]);
        Assert.True(save.helicoptersUnlocked[3]);
        Assert.Equal(7, save.currentLevel);
        Assert.Equal(300, save.gold);
        Assert.Equal(3, save.levels[1]);
        Assert.Equal(3, save.currentHelicopter);
        Assert.True(save.tutorial);
        Assert.Equal(4, save.helicopterParts[11, 5]);
        Assert.Equal(0, PlayerPrefs.GetInt("GameStart"));
    }

    [Theory]
    [InlineData(3, "BannerView load personalised")]
    [InlineData(4, "BannerView load non-personalised")]
    [InlineData(0, null)]
    public void Launch_loads_the_ads_of_the_consent_kind(int statusEEA, string bannerLoad)
    {
        // Status 3 loads personalised ads, 4 loads non-personalised ads and 0 loads none. Whenever
        // ads load, three entries are logged with the banner first.
        Play.Fresh();
        Play.NewSave().statusEEA = statusEEA;
        Serializer.SaveData();

        Host.Load(Scenes.Launch);
        Host.Frame();

        Assert.Equal(bannerLoad, Ad.log.FirstOrDefault());
        Assert.Equal(bannerLoad == null ? 0 : 3, Ad.log.Count);
    }

    [Fact]
    public void J2_Exit_writes_the_save_and_LoadData_reads_it_back_whole()
    {
        SerializationData save = Play.Level(5);
        save.gold = 4321;
        // Values are set in each array, in the two-dimensional part table and in a float field, so
        // the round trip covers every kind of stored data.
        save.levels[99] = 2;
        save.helicopterParts[11, 5] = 9;
        save.helicoptersUnlocked[7] = true;
        save.showTips[17] = false;
        save.musicVolume = 12.5f;

        Host.Click(Scenes.pauseButton);
        // Exiting through the fourth pause button writes the save file. Replacing currentData
        // before LoadData proves the compared values come from the file.
        Host.Click(Play.PanelButton("PausePanel", 3));

        Assert.True(File.Exists(Application.persistentDataPath + "/serialDat.gd"));
        SerializationData.currentData = new SerializationData();
        Serializer.LoadData();
        SerializationData loaded = SerializationData.currentData;
        Assert.Equal(5, loaded.currentLevel);
        Assert.Equal(4321, loaded.gold);
        Assert.Equal(12.5f, loaded.musicVolume);
        Assert.Equal(save.levels, loaded.levels);
        Assert.Equal(save.helicoptersUnlocked, loaded.helicoptersUnlocked);
        Assert.Equal(save.showTips, loaded.showTips);
        Assert.Equal(save.helicopterParts, loaded.helicopterParts);
        Assert.Equal(9, loaded.helicopterParts[11, 5]);
    }

    [Fact]
    public void J3_Loading_screen_turns_with_the_progress_and_opens_the_menu_for_a_negative_level()
    {
        Play.Fresh();
        Play.NewSave().currentLevel = -1;
        Host.Load("LoadingScene");
        // The text is overwritten first, so the next frame shows that the loading scene sets it.
        // One frame later the wheel's z rotation reads 350 degrees, and with currentLevel at -1
        // the third frame lands on the menu.
        Scenes.loadingManager.loadingText.text = "before";
        Image wheel = Scenes.loadingManager.loadingImage;

        Host.Frame();
        Assert.Equal(Item.loading, Scenes.loadingManager.loadingText.text);
        Host.Frame();
        Play.Near(350f, wheel.rectTransform.rotation.eulerAngles.z);
        Host.Frame();
        Assert.Equal("MenuScene", Host.scene);
    }

    [Fact]
    public void Loading_screen_opens_the_game_for_a_level()
    {
        Play.Fresh();
        // A currentLevel of 0 leads to the game scene within three frames.
        Play.NewSave().currentLevel = 0;
        Host.Load("LoadingScene");
        Host.Frames(3);
        Assert.Equal("GameScene", Host.scene);
    }
}
