// The start: plays the engine's part and the player's on the engine stand-in of stubs/. It builds
// each scene that the scripts load by name, runs the frames, and gives the input and contacts that
// a player and the physics would: launch, menu, loading, one level flown and driven to the flag,
// then exit. Usage: dotnet run --project example -- <level 0-99> <helicopter 0-11>
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

int level = args.Length > 0 ? int.Parse(args[0]) : 0;
int helicopter = args.Length > 1 ? int.Parse(args[1]) : 0;
if (level < 0 || level > 99 || helicopter < 0 || helicopter > 11)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- <level 0-99> <helicopter 0-11>");
    return 1;
}

Scenes.Register();
string savePath = Application.persistentDataPath + "/serialDat.gd";
bool hadSave = File.Exists(savePath);
Host.Load(Scenes.Launch);
RunUntil("MenuScene");
SerializationData save = SerializationData.currentData;
Console.WriteLine($"launch: save {(hadSave ? "loaded from" : "made, none at")} {savePath}; gameStarts {save.gameStarts}; then {Host.scene}");

// The menu's own scripts are not part of this code: the player zooms in, picks the level and, where
// the save has it unlocked, the helicopter.
Host.Frame();
Scenes.menuCamera.StartCoroutine(Scenes.menuCamera.ZoomInCamera());
Host.Frames(40);
Console.WriteLine($"menu: camera zoomed in to size {Scenes.menuCamera.GetComponent<Camera>().orthographicSize:F2} at {Scenes.menuCamera.transform.position}");
save.currentLevel = level;
if (save.helicoptersUnlocked[helicopter])
    save.currentHelicopter = helicopter;
else
    Console.WriteLine($"menu: helicopter {helicopter} is locked in the save; flying the saved helicopter {save.currentHelicopter}");
SceneManager.LoadScene("LoadingScene");
RunUntil("LoadingScene");
Console.WriteLine($"loading: {Host.scene}");
RunUntil("GameScene");
Host.Frame();

UIManager ui = Scenes.uiManager;
ItemsManager items = Scenes.itemsManager;
VehicleManager vehicles = Scenes.vehicleManager;
HelicopterActivator activator = Scenes.helicopterActivator;
for (GameObject panel = OpenPanel(); panel != null; panel = OpenPanel())
{
    Console.WriteLine($"level {level}: {panel.name} open; Escape closes it");
    Host.Press(KeyCode.Escape);
    Host.Frame();
}
Transform flag = items.currentItems.GetComponentInChildren<WinTrigger>().transform;
Console.WriteLine($"level {level}: {activator.currentHelicopter.name}, vehicle {vehicles.vehicle.name} (type {vehicles.type}), flag at {flag.position}, borders {activator.heliBorderMin}..{activator.heliBorderMax}, timer {ui.timeCounter.text}");

// Flight: the joystick held up and to the right.
Host.PointerDown(Scenes.joystick, new Vector2(260, 240));
Host.Frames(50);
Transform heli = activator.currentHelicopter.transform;
Console.WriteLine($"flight: joystick {Scenes.joystick.JoystickPosition()}, helicopter at {heli.position}, rotor pitch {activator.currentHelicopter.helicopterSound.pitch:F3}");
Host.PointerUp(Scenes.joystick, new Vector2(260, 240));
Host.Frame();

Host.Contact(heli.GetComponent<Collider2D>(), vehicles.GetComponent<Collider2D>());
Host.Frames(10);
Console.WriteLine($"the helicopter touches the vehicle: level started, timer {ui.timeCounter.text}, camera button shown {Scenes.cameraButton.gameObject.activeSelf}");

TrainController train = vehicles.vehicle.GetComponent<TrainController>();
DeliverCoal();
for (int i = 0; i < 2; i++)
{
    if (!Host.Click(Scenes.speedUpButton))
        Console.WriteLine("speed-up: the button is hidden");
    else if (train != null)
        Console.WriteLine($"speed-up: train motor speed {train.GetComponents<WheelJoint2D>()[0].motor.motorSpeed}");
    else
        Console.WriteLine($"speed-up: gear {vehicles.vehicleGear}");
    Host.Frame();
}

// The physics' part: a vehicle drives as fast as its wheel motors turn; ships move themselves.
bool reached = false;
for (int frame = 0; frame < 20000 && !reached; frame++)
{
    Drive(vehicles.vehicle);
    if (train != null && train.fuel == 0 && !DeliverCoal())
        break;
    Host.Frame();
    reached = vehicles.vehicle.transform.position.x >= flag.position.x;
}
if (reached)
{
    Console.WriteLine($"the vehicle reaches the flag at {vehicles.vehicle.transform.position}, timer {ui.timeCounter.text}");
    Host.Contact(vehicles.vehicle.GetComponent<Collider2D>(), flag.GetComponent<Collider2D>());
    Host.Frames(200);
    GameObject win = OpenPanel();
    Console.WriteLine($"win: {win.name}, stars {save.levels[level]}, gold won {win.GetComponentsInChildren<Text>()[1].text}, save gold {save.gold}");
    Host.Click(win.GetComponentsInChildren<Button>()[0]);
}
else
{
    Console.WriteLine($"the vehicle stops at {vehicles.vehicle.transform.position}, short of the flag");
    Host.Click(Scenes.pauseButton);
    Host.Click(OpenPanel().GetComponentsInChildren<Button>()[3]);
}
Console.WriteLine($"exit: save written to {savePath} ({new FileInfo(savePath).Length} bytes), currentLevel {save.currentLevel}");
RunUntil("LoadingScene");
RunUntil("MenuScene");
Console.WriteLine($"back through the loading scene to {Host.scene}");
return 0;

void RunUntil(string scene)
{
    for (int i = 0; i < 1000 && Host.scene != scene; i++)
        Host.Frame();
    if (Host.scene != scene)
        throw new InvalidOperationException(scene + " was not loaded");
}

// A panel made from a prefab lies on the canvas as a copy.
GameObject OpenPanel()
{
    for (int i = 0; i < Scenes.canvas.childCount; i++)
    {
        GameObject child = Scenes.canvas.GetChild(i).gameObject;
        if (child.name.Contains("Panel") && child.name.EndsWith("(Clone)"))
            return child;
    }
    return null;
}

void Drive(GameObject vehicle)
{
    WheelJoint2D[] wheels = vehicle.GetComponents<WheelJoint2D>();
    if (wheels.Length > 0)
        vehicle.GetComponent<Rigidbody2D>().velocity = new Vector2(wheels[0].useMotor ? -wheels[0].motor.motorSpeed / 100f : 0, 0);
}

// The player drops the next coal of the level on the train.
bool DeliverCoal()
{
    if (train == null)
        return false;
    Collider2D coal = items.currentItems.GetComponentsInChildren<CoalTrigger>().Where(c => c.tag == "Coal" && c.GetComponent<Collider2D>().enabled)
        .Select(c => c.GetComponent<Collider2D>()).FirstOrDefault();
    if (coal == null)
    {
        Console.WriteLine("train: no coal left");
        return false;
    }
    Host.Contact(coal, vehicles.vehicle.GetComponent<Collider2D>());
    Host.Frame();
    Console.WriteLine($"train: coal delivered at {vehicles.vehicle.transform.position}, fuel {train.fuel}");
    return true;
}
