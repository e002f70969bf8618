/*
 * Drives a three-wheel vehicle from a fuel count. While fuel is above zero and block is false, the
 * wheel motors run, fuel drops on a timer, and one stripe sprite shows the current tenth of fuel.
 * SetParameters must run first: it registers the static instance, takes the speed-up button from
 * the UI manager, and gives all three joints a copy of the first joint's motor. SpeedUpButton
 * cycles gears 0, 1, 2 through vehicleManager.groundVelocities, changing the button color and
 * arrow, and writes the new motor to every joint.
 */
using UnityEngine;
using UnityEngine.UI;

public class TrainController : MonoBehaviour {
    public static TrainController TrainControllerScript;

    public int fuel;
    private float counter;
    public SpriteRenderer[] stripes;
    private int currentStrip;
    public GameObject smoke;
    private WheelJoint2D[] wheels = new WheelJoint2D[3];
    public bool block;

    private VehicleManager vehicleManager;
    private float currentMotorSpeed;

    private Button speedUpButton;
    Color buttonPressedColor = new Vector4(0, 0.64f, 0.216f, 1);
    public Color buttonBaseColor;
    int vehicleGear = 0;
    Image secondArrowImage;

    /// <summary>
    /// Must run before FixedUpdate, which uses the button, wheels and currentMotorSpeed set here.
    /// </summary>
    public void SetParameters(VehicleManager vehicleMan) {
        TrainControllerScript = GetComponent<TrainController>();

        speedUpButton = HelicopterActivator.UIManagerScript.speedUpButton;
        vehicleManager = vehicleMan;

        speedUpButton.GetComponent<Image>().color = buttonBaseColor;
        // The third Image found on the button and its children serves as the second arrow.
        secondArrowImage = speedUpButton.GetComponentsInChildren<Image>()[2];
        secondArrowImage.enabled = false;

        // JointMotor2D is a struct, so this copy only takes effect once it is assigned back to
        // each joint.
        var motor = GetComponents<WheelJoint2D>()[0].motor;
        motor.motorSpeed = vehicleManager.groundVelocities[vehicleGear];
        for (int i = 0; i < 3; i++) {
            wheels[i] = GetComponents<WheelJoint2D>()[i];
            wheels[i].motor = motor;
            // Motors start off, and FixedUpdate turns them on only while there is fuel.
            wheels[i].useMotor = false;
        }

        for (int i = 0; i < stripes.Length; i++) {
            stripes[i].enabled = false;
        }

        currentMotorSpeed = vehicleManager.groundVelocities[vehicleGear];
    }

    void FixedUpdate () {
        if (fuel > 0 && !block) {
            // (fuel + 9) / 10 rounds fuel / 10 up: fuel 25 gives strip 3, so stripes[2] shows.
            // Strip 0 means none is shown, and leaving it starts the smoke.
            if (((fuel + 9) / 10) != currentStrip) {
                if (currentStrip != 0)
                    stripes[currentStrip - 1].enabled = false;
                else {
                    smoke.SetActive(true);
                }

                currentStrip = (fuel + 9) / 10;
                stripes[currentStrip - 1].enabled = true;
            }
            counter += Time.deltaTime;
            // The -150 / currentMotorSpeed interval is only positive when the motor speed is
            // negative; for currentMotorSpeed = -300 one fuel unit is used every 0.5 seconds.
            if (counter > -150f/currentMotorSpeed) {
                fuel -= 1;
                counter = 0;
            }
            for (int i = 0; i < 3; i++) {
                wheels[i].useMotor = true;
            }
            speedUpButton.gameObject.SetActive(true);
        }
        else {
            // Does its work once after fuel runs out or block is set, because currentStrip is then
            // 0; later steps only keep the motors off.
            if (currentStrip != 0) {
                speedUpButton.gameObject.SetActive(false);
                stripes[currentStrip - 1].enabled = false;
                currentStrip = 0;
                smoke.SetActive(false);
            }
            for (int i = 0; i < 3; i++) {
                wheels[i].useMotor = false;
            }
        }
	}

    public void SpeedUpButton() {
        // Speed is changed on this copy, then written back to all three joints at the end.
        var motor = GetComponents<WheelJoint2D>()[0].motor;

        if(vehicleGear == 0) {
            vehicleGear = vehicleGear + 1;

            speedUpButton.GetComponent<Image>().color = buttonPressedColor;
            motor.motorSpeed = vehicleManager.groundVelocities[vehicleGear];
        }
        else if(vehicleGear == 1) {
            vehicleGear = vehicleGear + 1;

            secondArrowImage.enabled = true;
            motor.motorSpeed = vehicleManager.groundVelocities[vehicleGear];
        }
        else {
            vehicleGear = 0;

            speedUpButton.GetComponent<Image>().color = buttonBaseColor;
            secondArrowImage.enabled = false;
            motor.motorSpeed = vehicleManager.groundVelocities[vehicleGear];
        }

        // Keeps the fuel interval in FixedUpdate in step with the new gear.
        currentMotorSpeed = motor.motorSpeed;

        for (int i = 0; i < 3; i++) {
            GetComponents<WheelJoint2D>()[i].motor = motor;
        }
    }
}
