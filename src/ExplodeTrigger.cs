/*
 * Gives a destructible object a strength pool that tagged trigger hits drain, tints its sprite
 * darker as strength drops, and blows it up once strength goes below zero. Destruction runs in two
 * stages. The hit shows the explosion and plays audio at once. After 0.2 s, ObjectExplode hides
 * the sprite and colliders according to type and schedules the GameObject's removal 1.5 s later.
 * Type 3 objects report to an ExplodeTriggerParent on an ancestor instead of switching off a lose
 * trigger themselves.
 */
using UnityEngine;

public class ExplodeTrigger : MonoBehaviour
{
    public GameObject explosion;
    public int strength;
    /// <summary>
    /// Starting strength, kept as a float so the tint ratio uses float division.
    /// </summary>
    float fullStrength;
    UIManager uiManager;
    public int type;
    public GameObject loseTrigger;
    public SpriteRenderer wheel1;
    public SpriteRenderer wheel2;
    /// <summary>
    /// Cleared the first time an explosion starts, so later hits or CheckDestroy calls cannot
    /// schedule ObjectExplode again.
    /// </summary>
    bool canDestroy = true;

    private void Start()
    {
        fullStrength = strength;
        uiManager = HelicopterActivator.UIManagerScript;
    }

    public void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.tag == "Rocket")
        {
            // Damage per tag is rocket 25, bullet 1, bomb 30 and vehicle 100; destruction needs
            // strength strictly below zero, so strength 50 takes three rockets (25, 0, -25).
            strength -= 25;
            if (strength < 0 && canDestroy)
            {
                canDestroy = false;
                Invoke("ObjectExplode", 0.2f);
                explosion.SetActive(true);
                GetComponent<AudioSource>().Play();
            }
        }
        else if (collider.tag == "Bullet")
        {
            strength -= 1;
            if (strength < 0 && canDestroy)
            {
                canDestroy = false;
                Invoke("ObjectExplode", 0.2f);
                explosion.SetActive(true);
                GetComponent<AudioSource>().Play();
            }
        }
        else if (collider.tag == "Bomb")
        {
            strength -= 30;
            if (strength < 0 && canDestroy)
            {
                canDestroy = false;
                Invoke("ObjectExplode", 0.2f);
                explosion.SetActive(true);
                GetComponent<AudioSource>().Play();
            }
        }
        else if (collider.tag == "Vehicle")
        {
            strength -= 100;
            if (strength < 0 && canDestroy)
            {
                canDestroy = false;
                Invoke("ObjectExplode", 0.2f);
                explosion.SetActive(true);
                GetComponent<AudioSource>().Play();
                // Only a vehicle hit that destroys the object starts the game-over flow.
                uiManager.PreGameOver();
                uiManager.ExplodeVehicleEnd();
            }
        }

        // Runs after any trigger contact, tagged or not; e.g. strength 50 of 100 gives 0.5 * 0.5 +
        // 0.7 = 0.95, and strength 0 gives 0.7.
        float color = strength / fullStrength * 0.5f + 0.7f;
        GetComponent<SpriteRenderer>().color = new Vector4(color, color, color, 1);
    }

    /// <summary>
    /// Runs the same destruction check as a hit without applying any damage.
    /// </summary>
    public void CheckDestroy()
    {
        if (strength < 0 && canDestroy)
        {
            canDestroy = false;
            Invoke("ObjectExplode", 0.2f);
            explosion.SetActive(true);
            GetComponent<AudioSource>().Play();
        }
    }

    void ObjectExplode()
    {
        GetComponent<SpriteRenderer>().enabled = false;
        // Type 2 leaves its BoxCollider2D on and instead disables its PolygonCollider2D and both
        // wheel renderers.
        if (type != 2)
            GetComponent<BoxCollider2D>().enabled = false;
        if (type == 1)
        {
            loseTrigger.SetActive(false);
        }
        else if (type == 2)
        {
            loseTrigger.SetActive(false);

            GetComponent<PolygonCollider2D>().enabled = false;
            wheel1.enabled = false;
            wheel2.enabled = false;
        }
        else if (type == 3)
        {
            GetComponentInParent<ExplodeTriggerParent>().CheckAndDestroyLoseTrigger();
        }
        ObjectDestroy();
    }

    void ObjectDestroy()
    {
        // The 1.5 s delay lets the explosion effect and sound keep playing before the object is
        // removed.
        Destroy(gameObject, 1.5f);
    }
}
