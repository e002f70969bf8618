/*
 * Drives the level's vehicle and its progress bar. RunOnStart, called by UIManager after the
 * helicopter is created, prepares the vehicle by type: 1 and 3 use WheelJoint2D motors left off, 2
 * and 4 are pushed by setting Rigidbody2D velocity, and 5 goes through TrainController. The run
 * starts once a collider tagged Helicopter enters the trigger, which calls UIManager.LevelStart;
 * the speed-up button then cycles three gears, and VehicleStop and ExplodeVehicle end the run.
 * FixedUpdate maps helicopter and vehicle x positions onto the bar.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class VehicleManager : MonoBehaviour
{

    public UIManager uiManager;
    public ItemsManager itemsManager;
    /// <summary>
    /// Vehicle kind, 1 to 5; it picks the drive method and, as type - 1, the icon in vehicleIcons.
    /// </summary>
    [HideInInspector] public int type;

    [HideInInspector] public GameObject vehicle;
    [HideInInspector] public GameObject vehicleSmoke;
    [HideInInspector] public GameObject vehicle2;
    [HideInInspector] public GameObject vehicle2Smoke;

    Rigidbody2D shipRb;
    Rigidbody2D ship2Rb;

    bool vehicleActive;
    int wheelCount;
    /// <summary>
    /// Wheel motor speeds for gears 0, 1 and 2.
    /// </summary>
    [HideInInspector] public float[] groundVelocities = { -100f, -250f, -400f };
    /// <summary>
    /// Target ship velocities for gears 0, 1 and 2.
    /// </summary>
    Vector2[] shipVelocities = { new Vector2(1.0f, 0f), new Vector2(1.6f, 0f), new Vector2(2.2f, 0f) };
    /// <summary>
    /// Velocity ShipRun applies each frame; it ramps up from zero after the start.
    /// </summary>
    Vector2 currentVelocity;
    public Button speedUpButton;
    public Image secondArrowImage;
    Color buttonPressedColor = new Vector4(0f, 0.64f, 0.216f, 1f);
    public Color buttonBaseColor;
    [HideInInspector] public int vehicleGear;

    public Sprite[] vehicleIcons;
    public RectTransform vehicleIcon;
    public RectTransform helicopterIcon;
    /// <summary>
    /// Width in UI units of the bar the icons move along, set in RunOnStart.
    /// </summary>
    float roadLength;
    Transform currentHelicopter;

    /// <summary>
    /// Cleared in RunOnStart; for type 3 every entry is told of each gear change.
    /// </summary>
    [HideInInspector] public List<JeepTrigger> jeepTriggers = new List<JeepTrigger>(); 
    /// <summary>
    /// The level's right border; maxX + 8 is the x that maps to the end of the bar.
    /// </summary>
    float maxX;

    public void RunOnStart()
    {
        vehicleGear = 0;
        vehicleActive = false;
        jeepTriggers.Clear();
        // Stops a ShipRun left over from the previous run before a restart.
        StopCoroutine("ShipRun");
        if ( type != 5 ) {
            secondArrowImage.enabled = false;
        }
        // Type 1 has three wheel joints and type 3 two; the loops touch only that many.
        if (type == 1)
        {
            wheelCount = 3;
        }
        else if (type == 3)
        {
            wheelCount = 2;
        }
        if (type == 1 || type == 3)
        {
            // JointMotor2D is a struct, so the copy is changed and written back to each joint;
            // motors stay off until VehicleGo.
            JointMotor2D motor = vehicle.GetComponents<WheelJoint2D>()[0].motor;
            motor.motorSpeed = groundVelocities[ 0 ];
            for (int i = 0; i<wheelCount; i++)
            {
                vehicle.GetComponents<WheelJoint2D>()[i].motor = motor;
                vehicle.GetComponents<WheelJoint2D>()[i].useMotor = false;
            }
        }
        else if(type == 2 || type == 4)
        {
            shipRb = vehicle.GetComponent<Rigidbody2D>();
            if( type == 4)
            {
                ship2Rb = vehicle2.GetComponent<Rigidbody2D>();
            }
            currentVelocity = new Vector2(0f, 0f);
        }

        speedUpButton.GetComponent<Image>().color = buttonBaseColor;
        // Both icons use vehicleIcons[type - 1], so the array needs an entry per type.
        speedUpButton.GetComponentsInChildren<Image>()[3].sprite = vehicleIcons[ type - 1 ];

        vehicleIcon.GetComponentsInChildren<Image>()[1].sprite = vehicleIcons[ type - 1 ];
        // GetComponentsInParent lists the icon itself first, so [1] and [2] are its parent and
        // grandparent, whose widths add up to the bar length.
        roadLength = vehicleIcon.GetComponentsInParent<RectTransform>()[2].sizeDelta.x + vehicleIcon.GetComponentsInParent<RectTransform>()[1].sizeDelta.x;

        currentHelicopter = HelicopterActivator.HelicopterActivatorScript.currentHelicopter.transform;
        maxX = itemsManager.levelMaxBorders[SerializationData.currentData.currentLevel];
    }

    /// <summary>
    /// Places icons at x / (maxX + 8) of roadLength: with maxX 92, x = 50 is halfway. The
    /// helicopter icon stays at 0 while its x is not positive.
    /// </summary>
    private void FixedUpdate()
    {
        if( currentHelicopter.position.x > 0 ) {
            helicopterIcon.anchoredPosition = new Vector2((currentHelicopter.position.x / ( maxX + 8 )) * roadLength, 10);
        }
        else {
            helicopterIcon.anchoredPosition = new Vector2( 0, 10);
        }

        vehicleIcon.anchoredPosition = new Vector2((vehicle.transform.position.x / (maxX + 8)) * roadLength, 10);
    }

    private void OnTriggerEnter2D(Collider2D collider)
    {
        // vehicleActive lets only the first helicopter contact start the run.
        if (collider.tag == "Helicopter" && !vehicleActive)
        {
            vehicleActive = true;
            VehicleGo();
        }
    }

    public void VehicleGo()
    {
        uiManager.LevelStart();
        if( type != 5 ) {
            speedUpButton.gameObject.SetActive(true);
        }
        if (type == 1 || type == 3)
        {
            for (int i = 0; i < wheelCount; i++)
            {
                vehicle.GetComponents<WheelJoint2D>()[i].useMotor = true;
            }
        }
        else if (type == 2 || type == 4)
        {
            StartCoroutine("ShipRun");
        }
    }

    /// <summary>
    /// Each frame applies currentVelocity to the ship, and the second ship for type 4, raising x by
    /// Time.deltaTime until the gear target, so gear 0 reaches 1.0 in about one second.
    /// </summary>
    IEnumerator ShipRun()
    {
        while (true)
        {
            shipRb.velocity = currentVelocity;
            if (type == 4)
            {
                ship2Rb.velocity = currentVelocity;
            }
            if (currentVelocity.x < shipVelocities[vehicleGear].x)
            {
                currentVelocity = new Vector2(currentVelocity.x + Time.deltaTime, 0f);
            }
            yield return null;
        }
    }

    /// <summary>
    /// Wheeled types lose motor power and their wheel bodies get drag 100 to brake; ship types stop
    /// ShipRun; the train is blocked.
    /// </summary>
    public void VehicleStop()
    {
        if( type != 5 ) {
            speedUpButton.gameObject.SetActive(false);
        }

        if ( type == 1 || type == 3) {
            for ( int i = 0; i<wheelCount; i++)
            {
                vehicle.GetComponents<WheelJoint2D>()[i].useMotor = false;
                vehicle.GetComponents<WheelJoint2D>()[i].connectedBody.drag = 100f;
                vehicle.GetComponents<WheelJoint2D>()[i].connectedBody.angularDrag = 100f;
            }
        }
        else if( type == 2 || type == 4) {
            StopCoroutine("ShipRun");
        }
        else if( type == 5 ) {
            vehicle.GetComponent<TrainController>().block = true;
        }
    }

    /// <summary>
    /// Darkens the sprite to 40 percent and shows the smoke; type 4 does the same for its second
    /// ship.
    /// </summary>
    public void ExplodeVehicle() {

        vehicle.GetComponent<SpriteRenderer>().color = new Vector4(0.4f, 0.4f, 0.4f, 1f);
        vehicleSmoke.SetActive(true);
        if (type == 4)
        {
            vehicle2.GetComponent<SpriteRenderer>().color = new Vector4(0.4f, 0.4f, 0.4f, 1f);
            vehicle2Smoke.SetActive(true);
        }
    }

    /// <summary>
    /// Cycles gear 0, 1, 2, 0: base colour at gear 0, pressed colour from gear 1, second arrow
    /// shown at gear 2.
    /// </summary>
    public void SpeedUpButton()
    {
        uiManager.globalFunctions.PlayButtonSound(ButtonSounds.general);
        vehicleGear++;
        if (vehicleGear > 2)
        {
            vehicleGear = 0;
        }
        if( vehicleGear == 0 ) {
            speedUpButton.GetComponent<Image>().color = buttonBaseColor;
            secondArrowImage.enabled = false;
        }
        else if( vehicleGear == 1 ) {
            speedUpButton.GetComponent<Image>().color = buttonPressedColor;
        }
        else {
            secondArrowImage.enabled = true;
        }

        // Wheeled types get the new motor speed on all joints; ships jump straight to the target
        // velocity, skipping ShipRun's ramp.
        if (type == 1 || type == 3)
        {
            JointMotor2D motor = vehicle.GetComponents<WheelJoint2D>()[0].motor;
            motor.motorSpeed = groundVelocities[ vehicleGear ];
            for (int i = 0; i < wheelCount; i++)
            {
                vehicle.GetComponents<WheelJoint2D>()[i].motor = motor;
            }
            if( type == 3) {
                for(int i = 0; i < jeepTriggers.Count; i++) {
                    jeepTriggers[i].SpeedUpButton();
                }
            }
        }
        else if (type == 2 || type == 4)
        {
            currentVelocity = shipVelocities[vehicleGear];
        }
        else if( type == 5 ) {
            TrainController.TrainControllerScript.SpeedUpButton();
        }
    }
}
