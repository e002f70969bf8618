/*
 * Refuels the train when an object tagged Vehicle touches this coal. Fuel rises by 50 and is
 * capped at 100, then the collider is disabled and the coal removed 0.2 s later.
 */
using UnityEngine;

public class CoalTrigger: MonoBehaviour
{

    TrainController trainController;
    /// <summary>
    /// Cleared on the first pickup, so the enter and stay callbacks add fuel only once between
    /// them.
    /// </summary>
    bool toUse = true;
    void Start()
    {
        trainController = TrainController.TrainControllerScript;
    }

    private void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.tag == "Vehicle" && toUse && tag == "Coal")
        {            
            toUse = false;
            // Under 51, fuel gains 50, so 40 becomes 90; otherwise fuel is set to 100, so 70
            // becomes 100 rather than 120.
            if(trainController.fuel < 51)
            {
                trainController.fuel += 50;
            }
            else
            {
                trainController.fuel = 100;
            }
            GetComponent<PolygonCollider2D>().enabled = false;
            DestroyCoal();
        }
    }

    private void OnTriggerStay2D(Collider2D collider)
    {
        if (collider.tag == "Vehicle" && toUse && tag == "Coal")
        {
            toUse = false;
            if (trainController.fuel < 51)
            {
                trainController.fuel += 50;
            }
            else
            {
                trainController.fuel = 100;
            }
            GetComponent<PolygonCollider2D>().enabled = false;
            DestroyCoal();
        }
    }

    void DestroyCoal()
    {
        Destroy(gameObject, 0.2f);
    }
}
