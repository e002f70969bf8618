// The scenes that the scripts load by name, built in code as the engine would load them from scene
// files: the launch scene, "MenuScene", "LoadingScene" and "GameScene". Every prefab is a blank
// placeholder (no art) that carries the components and children the scripts look up, kept under
// an inactive holder so that only its copies run. Values that the code does not hold (which levels
// have a tip, clip lengths, colours, masses, forces, positions) are this example's own plain
// choices.
using System.Linq;
using DigitalRuby.LightningBolt;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Register pairs each scene name with a builder, and Host runs that builder whenever the scene
/// loads. Each builder creates that scene's objects and stores the scripts it makes in the static
/// fields below. A later load of the same scene overwrites those fields, so Program reads them
/// again after every load instead of keeping them.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Program passes this constant to Host.Load. The other three scene names are written out as
    /// literals in Register and in Program's RunUntil calls, so a rename has to be made in both
    /// places.
    /// </summary>
    public const string Launch = "LaunchScene";

    // The example's choice of the 18 tip levels, one per tip.
    public static readonly int[] tipLevels = { 1, 3, 4, 8, 13, 14, 16, 23, 29, 41, 49, 51, 55, 63, 68, 77, 86, 96 };

    // What the run and the tests reach from outside the scripts.
    public static GlobalFunctions globalFunctions;
    public static MenuCamera menuCamera;
    public static MenuClouds menuClouds;
    public static LoadingManager loadingManager;
    public static UIManager uiManager;
    public static HelicopterActivator helicopterActivator;
    public static ItemsManager itemsManager;
    public static VehicleManager vehicleManager;
    public static CameraController cameraController;
    public static TutorialManager tutorialManager;
    public static HelicopterJoystick joystick;
    public static ParallaxScroll parallaxScroll;
    /// <summary>
    /// Only BuildGame sets this field. BuildLoading declares a local variable with the same name,
    /// which shadows the field and leaves the game canvas stored here unchanged.
    /// </summary>
    public static RectTransform canvas;
    /// <summary>
    /// These are filled by BuildGame. Program clicks them through Host.Click, and that call returns
    /// false when a button is hidden.
    /// </summary>
    public static Button pauseButton, loadButton, speedUpButton, cameraButton, tutorialButton, tipButton;

    /// <summary>
    /// This only stores the four builder delegates and builds nothing. It has to run before
    /// Host.Load(Launch), because a scene loaded by a name with no registered builder has nothing
    /// to create it.
    /// </summary>
    public static void Register()
    {
        Host.RegisterScene(Launch, BuildLaunch);
        Host.RegisterScene("MenuScene", BuildMenu);
        Host.RegisterScene("LoadingScene", BuildLoading);
        Host.RegisterScene("GameScene", BuildGame);
    }

    /// <summary>
    /// The object tagged "GlobalFunctions" gets an AudioSource, then the GlobalFunctions script,
    /// then four button clips. Each clip's length is its seconds times 44100 samples, so "Crash" at
    /// 1.5 s is 66150 samples.
    /// </summary>
    public static void BuildLaunch()
    {
        GameObject functions = Make("GlobalFunctions", null, "GlobalFunctions");
        functions.AddComponent<AudioSource>();
        globalFunctions = functions.AddComponent<GlobalFunctions>();
        globalFunctions.buttonClips = new[] { Clip("Click", 0.2f), Clip("Star", 0.5f), Clip("Hook", 0.3f), Clip("Crash", 1.5f) };
        // The prefab stays with the object that is kept through the scene loads.
        globalFunctions.optionsPanelPrefab = Panel("OptionsPanel", Holder(functions.transform), "Sounds", "Back");
        // LaunchManager gets a reference to the same GlobalFunctions instance that this scene just
        // made.
        Make("LaunchManager").AddComponent<LaunchManager>().globalFunctions = globalFunctions;
    }

    /// <summary>
    /// The menu's camera is tagged MainCamera and carries MenuCamera, whose parallax camera is a
    /// separate root object. Program zooms through menuCamera and then reads this Camera's
    /// orthographicSize.
    /// </summary>
    public static void BuildMenu()
    {
        GameObject camera = Make("Main Camera", null, "MainCamera");
        camera.AddComponent<Camera>();
        menuCamera = camera.AddComponent<MenuCamera>();
        menuCamera.parallaxCamera = Make("Parallax Camera").AddComponent<Camera>();
        menuClouds = Make("Clouds").AddComponent<MenuClouds>();
        menuClouds.background1 = Make("Background", menuClouds.transform).AddComponent<Renderer>();
        // The clouds' background renderer gets its own new Material, so it does not start with
        // none.
        menuClouds.background1.material = new Material();
    }

    /// <summary>
    /// The Text and the wheel Image both hang under a canvas that is used only here. They are
    /// handed straight to LoadingManager.
    /// </summary>
    public static void BuildLoading()
    {
        RectTransform canvas = UI("Canvas", null);
        loadingManager = Make("LoadingManager").AddComponent<LoadingManager>();
        loadingManager.loadingText = Label(canvas, "Loading");
        loadingManager.loadingImage = UI("Wheel", canvas).gameObject.AddComponent<Image>();
    }

    /// <summary>
    /// The inactive prefab holder is made first, at the scene root, so every prefab below can be
    /// parented to it. Then the canvas, the managers and the UI are built. The cross-references are
    /// wired last, after every object they point to exists.
    /// </summary>
    public static void BuildGame()
    {
        Transform prefabs = Holder(null);
        canvas = UI("Canvas", null);

        uiManager = Make("UIManager").AddComponent<UIManager>();
        uiManager.gameObject.AddComponent<AudioSource>();
        helicopterActivator = Make("Helicopter").AddComponent<HelicopterActivator>();
        itemsManager = Make("Items").AddComponent<ItemsManager>();
        GameObject startArea = Make("Start Area");
        // The start area's trigger box is the only Collider2D on the VehicleManager's object.
        // Program's first helicopter contact, with vehicles.GetComponent<Collider2D>(), lands on
        // this box.
        Trigger<BoxCollider2D>(startArea);
        vehicleManager = startArea.AddComponent<VehicleManager>();
        GameObject camera = Make("Main Camera", null, "MainCamera");
        camera.AddComponent<Camera>();
        cameraController = camera.AddComponent<CameraController>();
        parallaxScroll = Make("Backgrounds").AddComponent<ParallaxScroll>();
        tutorialManager = Make("Tutorial").AddComponent<TutorialManager>();

        // The canvas: gold, timer, stars, buttons, joystick and progress bar.
        Text goldText = Label(canvas, "Gold");
        uiManager.timeCounter = Label(canvas, "Timer");
        // These are three Image objects named "Time Star 0" to "Time Star 2", placed directly on
        // the canvas.
        uiManager.timeStars = Enumerable.Range(0, 3).Select(i => UI("Time Star " + i, canvas).gameObject.AddComponent<Image>()).ToArray();
        pauseButton = MakeButton("Pause", canvas);
        tutorialButton = MakeButton("Tutorial", canvas);
        tipButton = MakeButton("Tip", canvas);
        cameraButton = MakeButton("Camera", canvas);
        Image cameraIcon = UI("Icon", cameraButton.transform).gameObject.AddComponent<Image>();
        RectTransform helicopterButtons = UI("Helicopter Buttons", canvas);
        loadButton = MakeButton("Load", helicopterButtons);
        speedUpButton = MakeButton("Speed Up", canvas);
        // Three images sit under the speed-up button. Only the one at index 1, "Second Arrow", is
        // passed on, as VehicleManager.secondArrowImage.
        Image[] arrows = new[] { "Arrow", "Second Arrow", "Vehicle" }.Select(n => UI(n, speedUpButton.transform).gameObject.AddComponent<Image>()).ToArray();
        RectTransform pad = UI("Joystick", canvas);
        // The pad is 200 by 200 at local position (100, 100). It is the target of Program's
        // PointerDown and PointerUp at (260, 240).
        pad.sizeDelta = new Vector2(200, 200);
        pad.localPosition = new Vector3(100, 100, 0);
        pad.gameObject.AddComponent<Image>();
        joystick = pad.gameObject.AddComponent<HelicopterJoystick>();
        joystick.joystickImage = UI("Knob", pad);
        // The track is 400 wide inside a road that is 100 wide. The vehicle icon and the
        // helicopter icon are both children of the track, and the vehicle icon has its own child
        // "Icon" image.
        RectTransform road = UI("Road", canvas);
        road.sizeDelta = new Vector2(100, 20);
        RectTransform track = UI("Track", road);
        track.sizeDelta = new Vector2(400, 20);
        RectTransform vehicleIcon = UI("Vehicle Icon", track);
        vehicleIcon.gameObject.AddComponent<Image>();
        UI("Icon", vehicleIcon).gameObject.AddComponent<Image>();
        RectTransform helicopterIcon = UI("Helicopter Icon", track);
        helicopterIcon.gameObject.AddComponent<Image>();

        // The buttons do what the scene wires them to do.
        pauseButton.onClick.AddListener(uiManager.InstantiatePausePanel);
        loadButton.onClick.AddListener(helicopterActivator.TakeLoadButton);
        speedUpButton.onClick.AddListener(vehicleManager.SpeedUpButton);
        cameraButton.onClick.AddListener(cameraController.ChangeMainObject);
        tutorialButton.onClick.AddListener(tutorialManager.InstantiateTutorialPanel);
        tipButton.onClick.AddListener(uiManager.InstantiateTipPanel);

        // These assignments give UIManager references to every other manager and to the canvas and
        // buttons built above.
        UIManager ui = uiManager;
        ui.mainCanvas = canvas;
        ui.goldText = goldText;
        ui.vehicleManager = vehicleManager;
        ui.helicopterActivator = helicopterActivator;
        ui.itemsManager = itemsManager;
        ui.cameraController = cameraController;
        ui.parallaxScroll = parallaxScroll;
        ui.tutorialManager = tutorialManager;
        // The music clips are 95, 120 and 150 seconds long, which comes to 4189500, 5292000 and
        // 6615000 samples.
        ui.musicClips = new[] { Clip("Music 0", 95f), Clip("Music 1", 120f), Clip("Music 2", 150f) };
        // The panel's Title is a Text, not a Button, so its buttons in hierarchy order are Resume
        // 0, Restart 1, Options 2 and Exit 3. Program clicks index 3 when the vehicle stops short
        // of the flag.
        ui.pausePanelPrefab = Panel("PausePanel", prefabs, "Resume", "Restart", "Options", "Exit");
        ui.winStarPrefab = UI("Win Star", prefabs).gameObject;
        ui.winStarPrefab.AddComponent<Image>();
        ui.winPanelPrefab = WinPanel(prefabs);
        ui.losePanelPrefab = LosePanel(prefabs);
        ui.loadingPanelPrefab = Panel("LoadingPanel", prefabs);
        ui.watchAdButtonPrefab = MakeButton("Watch Ad", prefabs).gameObject;
        ui.tutorialButton = tutorialButton.gameObject;
        ui.cameraButton = cameraButton.gameObject;
        ui.speedUpButton = speedUpButton;
        ui.tipButton = tipButton.gameObject;
        ui.tipLevelNumbers = tipLevels;
        // There is one prefab per entry of tipLevels, in the same order: level 1 gets "TipPanel
        // 0", which is the only one with a Video button, and level 96 gets "TipPanel 17".
        ui.tipPanelPrefabs = tipLevels.Select((level, i) => i == 0 ? Panel("TipPanel 0", prefabs, "Close", "Video") : Panel("TipPanel " + i, prefabs, "Close")).ToArray();

        HelicopterActivator heli = helicopterActivator;
        heli.uiManager = uiManager;
        heli.mainCanvas = canvas;
        heli.helicopterButtons = helicopterButtons;
        heli.gameSound = heli.gameObject.AddComponent<AudioSource>();
        heli.helicopterJoystick = joystick;
        // There are twelve helicopters, indexed 0 to 11, which is the range Program accepts for
        // its second argument.
        heli.helicopterObjects = Enumerable.Range(0, 12).Select(i => Helicopter(i, prefabs)).ToArray();
        // Eighteen colours fade from red 0 to red 1 and from blue 1 to blue 0. Index 0 is (0, 0.5,
        // 1), and index 17 is (1, 0.5, 0).
        heli.helicopterColors = Enumerable.Range(0, 18).Select(i => new Color(i / 17f, 0.5f, 1 - i / 17f)).ToArray();
        heli.specialAbilityButtonPrefab = AbilityButton(prefabs);
        heli.specialAbilitySprites = Sprites(4);
        heli.takeLoadSprites = Sprites(3);
        heli.weaponClips = new[] { Clip("Lightning", 2f), Clip("Bomb", 1f), Clip("Cannon", 2f), Clip("Rocket", 1f) };
        heli.loadButton = loadButton.GetComponent<Image>();
        // Only the bomb uses a PolygonCollider2D; the bullet and the rocket use boxes. Each
        // projectile's name and tag are the same string.
        heli.bombPrefab = Projectile<BombTrigger, PolygonCollider2D>("Bomb", prefabs);
        heli.bulletPrefab = Projectile<BulletTrigger, BoxCollider2D>("Bullet", prefabs);
        heli.rocketPrefab = Projectile<RocketTrigger, BoxCollider2D>("Rocket", prefabs);

        ItemsManager items = itemsManager;
        items.helicopterActivator = helicopterActivator;
        items.vehicleManager = vehicleManager;
        items.parallaxScroll = parallaxScroll;
        // The grass prefab carries a SpriteRenderer. The water prefab is only an empty root with
        // four empty named children.
        items.grass = Make("Grass", prefabs);
        items.grass.AddComponent<SpriteRenderer>();
        items.water = Make("Water", prefabs);
        foreach (string part in new[] { "Surface", "Waves", "Shore", "Packages" })
            Make(part, items.water.transform);
        items.grassFlag = Flag("Grass Flag", prefabs);
        items.waterFlag = Flag("Water Flag", prefabs);
        // There is one items prefab per level, 0 to 99, and the index is the level number Program
        // checks.
        items.itemsPrefabs = Enumerable.Range(0, 100).Select(i => LevelItems(i, prefabs)).ToArray();
        // Eight grass colours: the green channel is 0.4 + i/20, so it runs from 0.4 up to 0.75.
        items.grassColors = Enumerable.Range(0, 8).Select(i => new Color(0.2f, 0.4f + i / 20f, 0.2f)).ToArray();
        // There are six vehicles. Ship has zero wheels, so it has no WheelJoint2D, and Program's
        // Drive leaves its velocity alone. Train is built by Train(), which adds the fuel stripes.
        items.vehicles = new[]
        {
            Vehicle("Truck", prefabs, 3), Vehicle("Pickup", prefabs, 3), Vehicle("Lorry", prefabs, 3),
            Vehicle("Car", prefabs, 2), Vehicle("Ship", prefabs, 0), Train(prefabs),
        };
        // The order here matters, because the lines below add scripts by index: 3 is the bomb load
        // and 5 is the coal.
        items.loads = new[]
        {
            Load<BoxCollider2D>("Box", prefabs, "Load", 1f), Load<BoxCollider2D>("Crate", prefabs, "Load", 2f),
            Load<BoxCollider2D>("Barrel", prefabs, "Load", 1.5f), Load<BoxCollider2D>("Bomb Load", prefabs, "ExplodableLoad", 1f),
            Load<BoxCollider2D>("Ram", prefabs, "Ram", 3f), Load<PolygonCollider2D>("Coal", prefabs, "Coal", 1f),
        };
        items.loads[3].AddComponent<AudioSource>();
        // The bomb load's explosion is an inactive child of the load itself.
        items.loads[3].AddComponent<BombLoadTrigger>().explosion = Inactive("Explosion", items.loads[3].transform);
        // CoalTrigger goes only on the "Coal" prefab. Program's DeliverCoal searches the level's
        // items for CoalTrigger objects with this tag and with an enabled collider.
        items.loads[5].AddComponent<CoalTrigger>();
        // There are 21 construction prefabs. Index 14 comes from Jeep(), and 2, 6 and 11 get lose
        // triggers.
        items.constructions = Enumerable.Range(0, 21).Select(i => Construction(i, prefabs)).ToArray();
        items.backgroundPackages = Enumerable.Range(0, 80).Select(i => Blank("Package " + i, prefabs)).ToArray();
        items.blackObstacleColor = new Color(0.1f, 0.1f, 0.1f);

        VehicleManager vehicles = vehicleManager;
        vehicles.uiManager = uiManager;
        vehicles.itemsManager = itemsManager;
        vehicles.speedUpButton = speedUpButton;
        vehicles.secondArrowImage = arrows[1];
        vehicles.buttonBaseColor = new Color(0.8f, 0.8f, 0.8f);
        // Five vehicle icon sprites are made here, one fewer than the six vehicles.
        vehicles.vehicleIcons = Sprites(5);
        vehicles.vehicleIcon = vehicleIcon;
        vehicles.helicopterIcon = helicopterIcon;

        CameraController cam = cameraController;
        cam.tutorialManager = tutorialManager;
        cam.itemsManager = itemsManager;
        cam.parallaxScroll = parallaxScroll;
        // The floating camera is a plain root transform. It has no Camera component.
        cam.floatingCamera = Make("Floating Camera").transform;
        cam.tutorialButton = tutorialButton.gameObject;
        cam.uiManager = uiManager;
        cam.cameraButtonSprites = Sprites(2);
        cam.cameraButtonImage = cameraIcon;
        cam.helicopterButtons = helicopterButtons.gameObject;

        // There are eight far and eight near materials, each with its own name. The three
        // background renderers each start with a fresh unnamed material.
        parallaxScroll.background0Materials = Enumerable.Range(0, 8).Select(i => new Material { name = "Far " + i }).ToArray();
        parallaxScroll.background2Materials = Enumerable.Range(0, 8).Select(i => new Material { name = "Near " + i }).ToArray();
        parallaxScroll.backgrounds = Enumerable.Range(0, 3).Select(i => Make("Background " + i, parallaxScroll.transform).AddComponent<Renderer>()).ToArray();
        foreach (Renderer background in parallaxScroll.backgrounds)
            background.material = new Material();

        TutorialManager tutorial = tutorialManager;
        tutorial.cameraController = cameraController;
        tutorial.mainCanvas = canvas;
        tutorial.uiManager = uiManager;
        tutorial.loadButton = loadButton;
        tutorial.speedUpTruckButton = speedUpButton;
        tutorial.cameraButton = cameraButton;
        tutorial.tutorialButton = tutorialButton;
        tutorial.tipButton = tipButton;
        tutorial.tutorialPanelPrefab = Panel("TutorialPanel", prefabs, "Yes", "No");
        tutorial.tutorialEndPanelPrefab = TutorialEndPanel(prefabs);
        tutorial.helicopterJoystick = joystick;
        // Three terrain arrows are sprites in the world, and five canvas arrows are UI images.
        // Every arrow also carries a ToggleArrow.
        tutorial.terrainArrows = Enumerable.Range(0, 3).Select(i => Arrow<SpriteRenderer>(Make("Terrain Arrow " + i, prefabs))).ToArray();
        tutorial.canvasArrows = Enumerable.Range(0, 5).Select(i => Arrow<Image>(UI("Canvas Arrow " + i, prefabs).gameObject)).ToArray();
        tutorial.slideTipPrefab = UI("Slide Tip", prefabs).gameObject;
        tutorial.slideTipPrefab.AddComponent<Image>();
        // There are seven tutorial zones, and each one's triggerNumber equals its index, 0 to 6.
        tutorial.triggers = Enumerable.Range(0, 7).Select(i => TutorialZone(i, prefabs)).ToArray();
        tutorial.truckCollidersPrefab = Make("Truck Colliders", prefabs);
        // These truck colliders are a plain BoxCollider2D that does not go through Trigger, so
        // isTrigger is left unset.
        tutorial.truckCollidersPrefab.AddComponent<BoxCollider2D>();
    }

    /// <summary>
    /// Every object gets a tag, "Untagged" by default. SetParent with false keeps the given local
    /// values, and a null parent leaves the object at the scene root.
    /// </summary>
    static GameObject Make(string name, Transform parent = null, string tag = "Untagged")
    {
        var go = new GameObject(name) { tag = tag };
        go.transform.SetParent(parent, false);
        return go;
    }

    static RectTransform UI(string name, Transform parent)
    {
        // Passing typeof(RectTransform) makes the object's transform a RectTransform, so the cast
        // below holds.
        var go = new GameObject(name, typeof(RectTransform));
        go.transform.SetParent(parent, false);
        return (RectTransform)go.transform;
    }

    /// <summary>
    /// The holder is always named "Prefabs". BuildLaunch puts one under the GlobalFunctions object,
    /// and BuildGame puts one at the root.
    /// </summary>
    static Transform Holder(Transform parent)
    {
        GameObject holder = Make("Prefabs", parent);
        holder.SetActive(false);
        return holder.transform;
    }

    /// <summary>
    /// Smoke, explosions and lightning are made with this so they start hidden.
    /// </summary>
    static GameObject Inactive(string name, Transform parent)
    {
        GameObject go = Make(name, parent);
        go.SetActive(false);
        return go;
    }

    /// <summary>
    /// This makes a named object whose only component is a SpriteRenderer.
    /// </summary>
    static GameObject Blank(string name, Transform parent)
    {
        GameObject go = Make(name, parent);
        go.AddComponent<SpriteRenderer>();
        return go;
    }

    /// <summary>
    /// The collider is added and then marked isTrigger. Every collider made through this helper is
    /// a trigger; the ones added with AddComponent directly are not.
    /// </summary>
    static T Trigger<T>(GameObject go) where T : Collider2D
    {
        T collider = go.AddComponent<T>();
        collider.isTrigger = true;
        return collider;
    }

    static Text Label(Transform parent, string name) => UI(name, parent).gameObject.AddComponent<Text>();

    /// <summary>
    /// The Image is added before the Button, and the button's text is a child Text named "Label".
    /// In a panel, that means every button adds one Text after the panel's own labels.
    /// </summary>
    static Button MakeButton(string name, Transform parent)
    {
        RectTransform rect = UI(name, parent);
        rect.gameObject.AddComponent<Image>();
        Label(rect, "Label");
        return rect.gameObject.AddComponent<Button>();
    }

    // A title, then one labelled button per name, in the order the scripts index them.
    static GameObject Panel(string name, Transform parent, params string[] buttons)
    {
        RectTransform panel = UI(name, parent);
        Label(panel, "Title");
        foreach (string button in buttons)
            MakeButton(button, panel);
        return panel.gameObject;
    }

    // Rect transforms 5, 6 and 7 are the star slots, side by side: each star added into a slot
    // moves the later slots one on; texts: title, gold, then the button labels.
    static GameObject WinPanel(Transform parent)
    {
        // The Gold label is text 1, which is the one Program prints. Exit is button 0, which is
        // the one Program clicks after a win.
        RectTransform panel = UI("WinPanel", parent);
        Label(panel, "Title");
        Label(panel, "Gold");
        RectTransform stars = UI("Stars", panel);
        UI("Star Back", stars);
        for (int i = 0; i < 3; i++)
            UI("Slot " + i, stars);
        foreach (string button in new[] { "Exit", "Restart", "Next Level" })
            MakeButton(button, panel);
        return panel.gameObject;
    }

    // Rect transform 1 is the box that grows for the watch-ad button, 2 the button's place.
    static GameObject LosePanel(Transform parent)
    {
        // The Title is inside the box, so the panel's texts are Title, then the Restart label,
        // then the Exit label.
        RectTransform panel = UI("LosePanel", parent);
        RectTransform box = UI("Box", panel);
        UI("Ad Place", box);
        Label(box, "Title");
        MakeButton("Restart", box);
        MakeButton("Exit", box);
        return panel.gameObject;
    }

    static GameObject TutorialEndPanel(Transform parent)
    {
        RectTransform panel = UI("TutorialEndPanel", parent);
        RectTransform box = UI("Box", panel);
        Label(box, "Title");
        Label(box, "Info");
        // The Close button is a child of the panel, not of the box that holds the two labels.
        MakeButton("Close", panel);
        return panel.gameObject;
    }

    static GameObject AbilityButton(Transform parent)
    {
        RectTransform button = UI("Ability", parent);
        button.gameObject.AddComponent<Image>();
        button.gameObject.AddComponent<Button>();
        button.gameObject.AddComponent<EventTrigger>();
        // The cooldown image starts with fillAmount 0, so it shows nothing until it is filled.
        UI("Cooldown", button).gameObject.AddComponent<Image>().fillAmount = 0;
        return button.gameObject;
    }

    /// <summary>
    /// This adds the given component type and ToggleArrow to an object that already exists, and
    /// returns that same object.
    /// </summary>
    static GameObject Arrow<T>(GameObject arrow) where T : Component
    {
        arrow.AddComponent<T>();
        arrow.AddComponent<ToggleArrow>();
        return arrow;
    }

    static GameObject TutorialZone(int number, Transform parent)
    {
        GameObject zone = Make("Tutorial Trigger " + number, parent);
        Trigger<BoxCollider2D>(zone);
        zone.AddComponent<TutorialTrigger>().triggerNumber = number;
        return zone;
    }

    /// <summary>
    /// Each sprite is blank and named by its index, starting at "Sprite 0".
    /// </summary>
    static Sprite[] Sprites(int count) => Enumerable.Range(0, count).Select(i => new Sprite { name = "Sprite " + i }).ToArray();

    /// <summary>
    /// Every clip is mono at 44100 Hz and not streamed. The length is seconds times 44100,
    /// truncated to an int, so 2 s gives 88200 samples.
    /// </summary>
    static AudioClip Clip(string name, float seconds) => AudioClip.Create(name, (int)(seconds * 44100), 1, 44100, false);

    /// <summary>
    /// The helicopter sits at local (0, 1, 0), has mass 5.3, and carries a trigger box. Its
    /// constant force pushes straight up with 51.97525.
    /// </summary>
    static GameObject Helicopter(int number, Transform parent)
    {
        GameObject heli = Make("Helicopter " + number, parent, "Helicopter");
        heli.transform.localPosition = new Vector3(0, 1, 0);
        heli.AddComponent<Rigidbody2D>().mass = 5.3f;
        Trigger<BoxCollider2D>(heli);
        // The wreck, shown on a crash; renderers 1 to 8 are the coloured parts.
        heli.AddComponent<SpriteRenderer>().enabled = false;
        HelicopterController controller = heli.AddComponent<HelicopterController>();
        controller.helicopterSound = heli.AddComponent<AudioSource>();
        controller.constantForce = heli.AddComponent<ConstantForce2D>();
        controller.constantForce.force = new Vector2(0, 51.97525f);
        // The load joint starts disabled.
        controller.loadJoint = heli.AddComponent<FixedJoint2D>();
        controller.loadJoint.enabled = false;
        // The acceleration force grows by 2 per helicopter, from 20 for helicopter 0 to 42 for
        // helicopter 11.
        controller.accelerationForce = 20 + number * 2;
        for (int part = 1; part <= 8; part++)
            Make("Part " + part, heli.transform).AddComponent<SpriteRenderer>();
        // The handler is a tagged trigger child 1.5 units below the body, and HandlerTrigger is
        // stored on the controller.
        GameObject handler = Make("Handler", heli.transform, "Handler");
        handler.transform.localPosition = new Vector3(0, -1.5f, 0);
        Trigger<BoxCollider2D>(handler);
        controller.handlerTrigger = handler.AddComponent<HandlerTrigger>();
        controller.smokeObject = Inactive("Smoke", heli.transform);
        controller.explodeObject = Inactive("Explosion", heli.transform);
        controller.bombSpawn = Make("Bomb Spawn", heli.transform).transform;
        controller.bulletSpawn = Make("Bullet Spawn", heli.transform).transform;
        controller.rocketSpawn = Make("Rocket Spawn", heli.transform).transform;
        // Only helicopter 11 gets a second FixedJoint2D, used as rocketJoint. Only helicopter 7
        // gets a lightning object.
        if (number == 11)
            controller.rocketJoint = heli.AddComponent<FixedJoint2D>();
        if (number == 7)
        {
            controller.lightningObject = Inactive("Lightning", heli.transform);
            Make("Start", controller.lightningObject.transform);
            // The lightning object has a "Start" child and an "End" child, and the bolt's
            // EndObject is the "End" one.
            controller.lightningObject.AddComponent<LightningBoltScript>().EndObject = Make("End", controller.lightningObject.transform);
        }
        return heli;
    }

    static GameObject Projectile<TScript, TCollider>(string tag, Transform parent) where TScript : MonoBehaviour where TCollider : Collider2D
    {
        GameObject projectile = Make(tag, parent, tag);
        Rigidbody2D body = projectile.AddComponent<Rigidbody2D>();
        Trigger<TCollider>(projectile);
        projectile.AddComponent<SpriteRenderer>();
        projectile.AddComponent<AudioSource>();
        GameObject explosion = Inactive("Explosion", projectile.transform);
        // The switch on the added script assigns its body and explosion, plus the rocket's smoke.
        // A TScript other than these three gets the components but no fields, since there is no
        // default case.
        switch (projectile.AddComponent<TScript>())
        {
            case BombTrigger bomb:
                bomb.bombRb = body;
                bomb.explosion = explosion;
                break;
            case BulletTrigger bullet:
                bullet.bulletRb = body;
                bullet.explosion = explosion;
                break;
            case RocketTrigger rocket:
                rocket.rocketRb = body;
                rocket.explosion = explosion;
                rocket.smoke = Inactive("Smoke", projectile.transform);
                break;
        }
        return projectile;
    }

    /// <summary>
    /// Each level's items hold a Rewinder with BackgroundRewinder, and under it two hills 40 units
    /// apart on x.
    /// </summary>
    static GameObject LevelItems(int level, Transform parent)
    {
        GameObject items = Make("Items " + level, parent);
        GameObject rewinder = Make("Rewinder", items.transform);
        rewinder.AddComponent<BackgroundRewinder>();
        GameObject hills = Make("Hills", rewinder.transform);
        Make("Hill 0", hills.transform);
        Make("Hill 1", hills.transform).transform.localPosition = new Vector3(40, 0, 0);
        return items;
    }

    // The flag's first child is the marker that the vehicle reaches.
    static GameObject Flag(string name, Transform parent)
    {
        GameObject flag = Make(name, parent);
        // The flag sits at local (60, -6.73, 0). Its marker carries the trigger box and the
        // WinTrigger.
        flag.transform.localPosition = new Vector3(60, -6.73f, 0);
        GameObject marker = Make("Marker", flag.transform);
        Trigger<BoxCollider2D>(marker);
        marker.AddComponent<WinTrigger>();
        return flag;
    }

    /// <summary>
    /// The vehicle is tagged "Vehicle", sits at local (0, -3, 0), and carries a trigger box and
    /// VehicleController with hidden smoke. Each wheel adds one WheelJoint2D connected to that
    /// wheel's own child Rigidbody2D. With zero wheels, no joint is made.
    /// </summary>
    static GameObject Vehicle(string name, Transform parent, int wheels)
    {
        GameObject vehicle = Make(name, parent, "Vehicle");
        vehicle.transform.localPosition = new Vector3(0, -3, 0);
        vehicle.AddComponent<Rigidbody2D>();
        Trigger<BoxCollider2D>(vehicle);
        vehicle.AddComponent<SpriteRenderer>();
        vehicle.AddComponent<VehicleController>().smoke = Inactive("Smoke", vehicle.transform);
        for (int i = 0; i < wheels; i++)
            vehicle.AddComponent<WheelJoint2D>().connectedBody = Make("Wheel " + i, vehicle.transform).AddComponent<Rigidbody2D>();
        return vehicle;
    }

    static GameObject Train(Transform parent)
    {
        // The train is a three-wheel vehicle. Its TrainController shares the VehicleController's
        // smoke object and gets ten fuel-stripe renderers.
        GameObject train = Vehicle("Train", parent, 3);
        TrainController controller = train.AddComponent<TrainController>();
        controller.smoke = train.GetComponent<VehicleController>().smoke;
        controller.stripes = Enumerable.Range(0, 10).Select(i => Make("Fuel Stripe " + i, train.transform).AddComponent<SpriteRenderer>()).ToArray();
        controller.buttonBaseColor = new Color(0.8f, 0.8f, 0.8f);
        return train;
    }

    /// <summary>
    /// The tag comes from the caller, so "Load", "ExplodableLoad", "Ram" and "Coal" are set per
    /// prefab, and the mass is set per prefab too.
    /// </summary>
    static GameObject Load<TCollider>(string name, Transform parent, string tag, float mass) where TCollider : Collider2D
    {
        GameObject load = Make(name, parent, tag);
        load.AddComponent<Rigidbody2D>().mass = mass;
        Trigger<TCollider>(load);
        load.AddComponent<SpriteRenderer>();
        return load;
    }

    // Three sprite renderers each; 2, 6 and 11 carry a LoseTrigger, 2 two ExplodeTriggers and their
    // parent, 14 is the jeep with its triggers.
    static GameObject Construction(int number, Transform parent)
    {
        // Construction 14 returns the jeep early. Every other number first gets its two part
        // renderers, and all except 2, 6 and 11 stop there.
        if (number == 14)
            return Jeep(parent);
        GameObject construction = Blank("Construction " + number, parent);
        Blank("Part 1", construction.transform);
        Blank("Part 2", construction.transform);
        if (number != 2 && number != 6 && number != 11)
            return construction;
        GameObject lose = Make("Lose Trigger", construction.transform);
        Trigger<BoxCollider2D>(lose);
        lose.AddComponent<LoseTrigger>();
        if (number == 2)
        {
            // Only construction 2 gets ExplodeTriggerParent. Its two "Explodable" blocks share the
            // same lose trigger and each has strength 40 and type 1.
            construction.AddComponent<ExplodeTriggerParent>().loseTrigger = lose;
            for (int i = 0; i < 2; i++)
            {
                GameObject block = Blank("Block " + i, construction.transform);
                block.tag = "Explodable";
                Trigger<BoxCollider2D>(block);
                block.AddComponent<AudioSource>();
                ExplodeTrigger explode = block.AddComponent<ExplodeTrigger>();
                explode.strength = 40;
                explode.type = 1;
                explode.loseTrigger = lose;
                explode.explosion = Inactive("Explosion", block.transform);
            }
        }
        return construction;
    }

    /// <summary>
    /// The root is the trigger that carries JeepTrigger. The jeep under it is tagged "Obstacle" and
    /// has two WheelJoint2Ds with no connected body.
    /// </summary>
    static GameObject Jeep(Transform parent)
    {
        GameObject start = Make("Jeep Trigger", parent);
        Trigger<BoxCollider2D>(start);
        JeepTrigger trigger = start.AddComponent<JeepTrigger>();
        trigger.jeep = Make("Jeep", start.transform, "Obstacle");
        trigger.jeep.AddComponent<SpriteRenderer>();
        trigger.jeep.AddComponent<Rigidbody2D>();
        Trigger<BoxCollider2D>(trigger.jeep);
        trigger.jeep.AddComponent<WheelJoint2D>();
        trigger.jeep.AddComponent<WheelJoint2D>();
        trigger.jeep.AddComponent<JeepAttackerTrigger>();
        trigger.jeep.AddComponent<JeepVehicleTrigger>();
        // The construction and stop colliders are added directly, so they are not triggers, unlike
        // the speed trigger.
        trigger.construction = Make("Construction", start.transform).AddComponent<BoxCollider2D>();
        trigger.stop = Make("Stop", start.transform).AddComponent<BoxCollider2D>();
        trigger.speedTrigger = Make("Speed Trigger", start.transform);
        Trigger<BoxCollider2D>(trigger.speedTrigger);
        // The speed trigger keeps a reference back to the same JeepTrigger that stores it.
        trigger.speedTrigger.AddComponent<JeepSpeedTrigger>().jeepTrigger = trigger;
        return start;
    }
}
