/*
 * Hook area on the helicopter that attaches loads through HelicopterActivator once pickup is
 * armed; HelicopterActivator.TakeLoadButton sets and clears both flags.
 */
using UnityEngine;

public class HandlerTrigger : MonoBehaviour
{
    [HideInInspector]
    public bool canTakeLoad;
    [HideInInspector]
    public bool canTakeHeavyLoad;
    HelicopterActivator helicopterActivator;

    private void Start()
    {
        helicopterActivator = HelicopterActivator.HelicopterActivatorScript;
    }

    private void OnTriggerEnter2D(Collider2D collider)
    {
        // These four tags count as ordinary loads.
        if (collider.tag == "Load" || collider.tag == "Coal" || collider.tag == "ExplodableLoad" || collider.tag == "Ram")
        {
            if (canTakeLoad)
            {
                helicopterActivator.JoinLoad(collider);
            }
        }
        else if (collider.tag == "HeavyLoad")
        {
            // Heavy loads attach only when helicopter index 10 is selected.
            if (SerializationData.currentData.currentHelicopter == 10 && canTakeHeavyLoad)
            {
                helicopterActivator.JoinHeavyLoad(collider);
            }
        }
    }

    private void OnTriggerStay2D(Collider2D collider)
    {
        // Repeating the enter logic catches a load that was already inside the area when pickup
        // was armed.
        OnTriggerEnter2D(collider);
    }
}
