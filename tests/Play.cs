using System;
using System.IO;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

// The engine stand-in is one world; tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game's scenes the way the example does, for the tests.</summary>
static class Play
{
    /// <summary>An empty world, a save folder of its own, an empty ad log and the scene builders.</summary>
    public static void Fresh()
    {
        Host.Reset();
        Ad.log.Clear();
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "heli-tests", Guid.NewGuid().ToString("N"));
        Scenes.Register();
        UnityEngine.Random.InitState(7);
    }

    /// <summary>A new save with the tutorial and every tip seen, so that no panel opens by itself.</summary>
    public static SerializationData NewSave(int level = 0, int helicopter = 0)
    {
        var save = SerializationData.currentData = new SerializationData();
        save.tutorial = true;
        for (int i = 0; i < save.showTips.Length; i++)
            save.showTips[i] = true;
        save.currentLevel = level;
        save.currentHelicopter = helicopter;
        save.helicoptersUnlocked[helicopter] = true;
        return save;
    }

    /// <summary>The game scene as the launch leaves it (the kept GlobalFunctions object), after its first frame.</summary>
    public static SerializationData Level(int level, int helicopter = 0, Action<SerializationData> edit = null)
    {
        Fresh();
        SerializationData save = NewSave(level, helicopter);
        edit?.Invoke(save);
        Host.Load(Scenes.Launch);
        Host.Load("GameScene");
        Host.Frame();
        return save;
    }

    public static HelicopterController Heli => Scenes.helicopterActivator.currentHelicopter;

    public static GameObject Vehicle => Scenes.vehicleManager.vehicle;

    /// <summary>An open panel: a copy on the canvas whose name starts so.</summary>
    public static GameObject Panel(string name)
    {
        for (int i = 0; i < Scenes.canvas.childCount; i++)
        {
            GameObject child = Scenes.canvas.GetChild(i).gameObject;
            if (child.name.StartsWith(name) && child.name.EndsWith("(Clone)") && child != null)
                return child;
        }
        return null;
    }

    public static UnityEngine.UI.Button PanelButton(string panel, int index) => Panel(panel).GetComponentsInChildren<UnityEngine.UI.Button>()[index];

    /// <summary>Restart from the pause panel.</summary>
    public static void Restart()
    {
        Host.Click(Scenes.pauseButton);
        Host.Click(PanelButton("PausePanel", 1));
    }

    /// <summary>A copy of one of the level prefabs, placed as a level method places it.</summary>
    public static GameObject Place(GameObject prefab, float x = 20, float y = 0) =>
        UnityEngine.Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.identity, Scenes.itemsManager.currentItems.transform);

    /// <summary>Two objects (or their components) overlapping: the contact that the physics would report.</summary>
    public static bool Touch(UnityEngine.Object a, UnityEngine.Object b, string phase = "Enter") => Host.Contact(Collider(a), Collider(b), phase);

    static Collider2D Collider(UnityEngine.Object o) => o is GameObject go ? go.GetComponent<Collider2D>() : ((Component)o).GetComponent<Collider2D>();

    /// <summary>A trigger object with a collider and the given tag.</summary>
    public static GameObject Thing(string tag = "Untagged", string name = "Thing")
    {
        var go = new GameObject(name) { tag = tag };
        go.AddComponent<BoxCollider2D>().isTrigger = true;
        return go;
    }

    public static void Seconds(float seconds, float dt = 0.02f) => Host.Frames((int)Math.Round(seconds / dt), dt);

    public static void Near(float expected, float actual, float tolerance = 1e-3f) =>
        Assert.True(Math.Abs(expected - actual) <= tolerance, $"expected {expected}, got {actual}");
}
