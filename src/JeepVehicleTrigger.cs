/*
 * When the jeep touches anything tagged Ram, Load, Obstacle or ExplodableLoad, calls PreGameOver
 * and then ExplodeVehicleEnd.
 */
using UnityEngine;

public class JeepVehicleTrigger : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.tag == "Ram" || collider.tag == "Load" || collider.tag == "Obstacle" || collider.tag == "ExplodableLoad")
        {
            HelicopterActivator.UIManagerScript.PreGameOver();
            HelicopterActivator.UIManagerScript.ExplodeVehicleEnd();
        }
    }
}
