/*
 * Replays every level and checks the scene each one builds: the placed items, ground or water,
 * vehicle type, helicopter borders, timer text, tutorial button and music. It also checks how the
 * saved helicopter parts colour the helicopter's sprites.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
    [Fact]
    public void J4_Every_level_sets_up_its_own_items_vehicle_flag_borders_and_timer()
    {
        SerializationData save = Play.Level(0);
        ItemsManager items = Scenes.itemsManager;
        ParallaxScroll parallax = Scenes.parallaxScroll;
        var flagStart = new Vector3(60, -6.73f, 0);
        // Each pass changes currentLevel and restarts through the second pause button, so one
        // scene serves all 100 levels.
        for (int level = 0; level < 100; level++)
        {
            save.currentLevel = level;
            Host.Click(Scenes.pauseButton);
            Host.Click(Play.PanelButton("PausePanel", 1));
            Host.Frame();

            GameObject placed = items.currentItems;
            Assert.Equal($"Items {level}(Clone)", placed.name);
            Assert.True(placed.transform.childCount > 3, $"level {level} placed nothing");
            // The win flag must be moved away from its default start position.
            Assert.NotEqual(flagStart, placed.GetComponentInChildren<WinTrigger>().transform.position);

            // The terrain index is the position of the first background's material in its list,
            // and the third background must use the same index. Terrain 3 alone brings water
            // instead of tinted grass.
            int terrain = Array.IndexOf(parallax.background0Materials, parallax.backgrounds[0].material);
            Assert.Equal(terrain, Array.IndexOf(parallax.background2Materials, parallax.backgrounds[2].material));
            bool water = placed.GetComponentsInChildren<Transform>().Any(t => t.name == "Water(Clone)");
            Assert.Equal(terrain == 3, water);
            if (!water)
                Assert.Equal(items.grassColors[terrain], placed.GetComponentsInChildren<SpriteRenderer>().First(r => r.name == "Grass(Clone)").color);

            VehicleManager vehicles = Scenes.vehicleManager;
            string vehicle = vehicles.vehicle.name;
            // Vehicle names map to types: Train is 5, Car is 3, anything that is not a Ship is 1,
            // a Ship with a second vehicle is 4, and a lone Ship is 2.
            int type = vehicle.StartsWith("Train") ? 5 : vehicle.StartsWith("Car") ? 3 : !vehicle.StartsWith("Ship") ? 1 : vehicles.vehicle2 != null ? 4 : 2;
            Assert.Equal(type, vehicles.type);

            Assert.Equal(items.levelMaxBorders[level], Scenes.helicopterActivator.heliBorderMax);
            Assert.Equal(-15f, Scenes.helicopterActivator.heliBorderMin);
            float time = items.levelTime[level];
            // The timer shows minutes, two-digit seconds and ":00", so a 95-second level reads
            // 1:35:00.
            Assert.Equal($"{(int)(time / 60)}:{(int)(time % 60):00}:00", Scenes.uiManager.timeCounter.text);
            Assert.Equal(level == 0, Scenes.tutorialButton.gameObject.activeSelf);
            Assert.Equal("Helicopter 0(Clone)", Play.Heli.name);
            AudioSource music = Scenes.uiManager.GetComponent<AudioSource>();
            Assert.True(music.isPlaying);
            Assert.Contains(music.clip, Scenes.uiManager.musicClips);
        }
    }

    [Theory]
    [InlineData(4)]
    [InlineData(11)]
    public void Level_set_up_colours_the_saved_helicopter_part_by_part(int helicopter)
    {
        SerializationData save = Play.Level(3, helicopter, s =>
        {
            s.helicopterParts[helicopter, 0] = 4;
            s.helicopterParts[helicopter, 5] = 16;
        });
        SpriteRenderer[] renderers = Play.Heli.GetComponentsInChildren<SpriteRenderer>();
        Color[] colours = Scenes.helicopterActivator.helicopterColors;
        // Helicopter 4 has 4 coloured parts and helicopter 11 has 6, filling renderers 1 up to
        // that count from helicopterParts. The remaining renderers up to 8 are white, except that
        // helicopters above 8 use colour 16 on renderers 7 and 8.
        int parts = helicopter / 3 + 3;
        for (int a = 1; a <= parts; a++)
            Assert.Equal(colours[save.helicopterParts[helicopter, a - 1]], renderers[a].color);
        for (int a = parts + 1; a <= 8; a++)
            Assert.Equal(helicopter > 8 && a >= 7 ? colours[16] : Color.white, renderers[a].color);
    }
}
