/*
 * Exposes each helicopter prefab's joints, spawn points, sound and lift force to
 * HelicopterActivator, and handles crashes. The first contact with a Vehicle- or Obstacle-tagged
 * trigger shows the explosion and smoke and starts the UI game-over flow, adding the vehicle
 * ending for Vehicle. It also blocks the weapon buttons through blockSteer and turns off the lift
 * force and rotor sound.
 */
using UnityEngine;

public class HelicopterController : MonoBehaviour
{
    [HideInInspector]
    public UIManager uiManager;
    public FixedJoint2D loadJoint;
    /// <summary>
    /// Cleared on the first crash, so the crash sequence runs only once per helicopter instance.
    /// </summary>
    bool helicopterRun = true;
    public GameObject smokeObject;
    public GameObject explodeObject;
    public AudioSource helicopterSound;
    public float accelerationForce;
    public HandlerTrigger handlerTrigger;
    public ConstantForce2D constantForce;
    public GameObject lightningObject;

    public Transform bombSpawn;
    public Transform bulletSpawn;

    public FixedJoint2D rocketJoint;
    public Transform rocketSpawn;
    private void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.tag == "Vehicle" || collider.tag == "Obstacle")
        {
            if (helicopterRun)
            {
                helicopterRun = false;
                uiManager.PlayShortSound(3);
                explodeObject.SetActive(true);
                smokeObject.SetActive(true);
                GetComponent<SpriteRenderer>().enabled = true;
                uiManager.PreGameOver();
                if (collider.tag == "Vehicle")
                {
                    uiManager.ExplodeVehicleEnd();
                }
                HelicopterActivator.HelicopterActivatorScript.blockSteer = true;
                constantForce.enabled = false;
                helicopterSound.enabled = false;
            }
        }
    }
}
