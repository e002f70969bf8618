/*
 * An electrified object that the lightning helicopter can destroy. While a Helicopter-tagged
 * collider is inside, noElectricity is false. Holding lightning on there aims the bolt's end at
 * this object. After 0.5 s the object turns grey, its bridge is released and it is marked
 * destroyed. The lose trigger switches off when this object is destroyed after secondTrigger
 * already was.
 */
using UnityEngine;

public class ElectricityTrigger: MonoBehaviour
{
    Transform lightningEnd;
    HelicopterActivator helicopterActivator;
    public Rigidbody2D bridge;
    public bool destroyed;
    public ElectricityTrigger secondTrigger;
    public GameObject loseTrigger;
    // Start is called before the first frame update
    void Start()
    {
        helicopterActivator = HelicopterActivator.HelicopterActivatorScript;

        // The bolt end is looked up only when helicopter 7 is selected; the stay handler uses it
        // whenever lightningOn is set.
        if (SerializationData.currentData.currentHelicopter == 7)
        {
            lightningEnd = helicopterActivator.currentHelicopter.lightningObject.GetComponent<DigitalRuby.LightningBolt.LightningBoltScript>().EndObject.transform;
        }
    }

    private void OnTriggerEnter2D(Collider2D collider)
    {
        if(collider.tag == "Helicopter")
        {
            helicopterActivator.noElectricity = false;
        }
    }

    private void OnTriggerStay2D(Collider2D collider)
    {
        if (collider.tag == "Helicopter" && helicopterActivator.lightningOn)
        {
            // The bolt end follows this object every frame the helicopter stays inside with
            // lightning on.
            lightningEnd.position = transform.position;            
            // One delayed call at a time while the helicopter stays with lightning on, so the
            // sound starts once and ObjectExplode runs once.
            if (!IsInvoking("ObjectExplode"))
            {
                Invoke("ObjectExplode", 0.5f);
                GetComponent<AudioSource>().Play();
            }
        }
    }

    void ObjectExplode()
    {
        GetComponent<SpriteRenderer>().color = new Vector4(0.5f, 0.5f, 0.5f, 1);
        // Disabling the collider ends further enter and stay callbacks, so the object cannot be
        // destroyed twice.
        GetComponent<BoxCollider2D>().enabled = false;
        // Destroyed, this object no longer counts as electrified, matching what leaving the
        // trigger does.
        helicopterActivator.noElectricity = true;
        bridge.freezeRotation = false;
        destroyed = true;
        // Only the object destroyed second sees the other's flag set, so loseTrigger is disabled
        // once both are gone.
        if (secondTrigger.destroyed)
        {
            loseTrigger.SetActive(false);
        }
    }

    private void OnTriggerExit2D(Collider2D collider)
    {
        if (collider.tag == "Helicopter")
        {
            // Leaving sets the flag back, so noElectricity is false only while the helicopter is
            // inside.
            helicopterActivator.noElectricity = true;
        }
    }
}
