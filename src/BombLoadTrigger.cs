/*
 * Makes a carried load blow up when it touches an object tagged Explodable or HeavyLoad. It lowers
 * that object's ExplodeTrigger strength by 20 and lets the object check its own destruction. It
 * then shows the explosion, hides itself, plays its sound and removes itself 0.4 s later. The
 * enter and stay callbacks do the same work, and one shared flag stops it from running twice.
 */
using UnityEngine;

public class BombLoadTrigger: MonoBehaviour
{

    Rigidbody2D bombRb;
    Transform currentHelicopter;
    public GameObject explosion;
    bool exploded;

    // Start is called before the first frame update
    void Start()
    {
        currentHelicopter = HelicopterActivator.HelicopterActivatorScript.currentHelicopter.transform;
        bombRb = GetComponent<Rigidbody2D>();
    }

    private void OnTriggerEnter2D(Collider2D collider)
    {
        // Only objects tagged ExplodableLoad react; any other object with this component ignores
        // contacts.
        if (tag == "ExplodableLoad")
        {
            if (collider.tag == "Explodable" || collider.tag == "HeavyLoad")
            {
                // Both callbacks keep firing while the objects overlap, so this flag limits the
                // effect to the first contact.
                if (!exploded)
                {
                    exploded = true;
                    // Expects the other object to carry an ExplodeTrigger; strength is lowered
                    // first so CheckDestroy sees the new value.
                    collider.GetComponent<ExplodeTrigger>().strength -= 20;
                    collider.GetComponent<ExplodeTrigger>().CheckDestroy();
                    explosion.SetActive(true);
                    // With the trigger made solid and the sprite hidden, only the explosion shows
                    // during the 0.4 s before DestroyBomb removes the object.
                    GetComponent<BoxCollider2D>().isTrigger = false;
                    GetComponent<SpriteRenderer>().enabled = false;
                    DestroyBomb();
                    GetComponent<AudioSource>().Play();
                }
            }
        }
    }

    private void OnTriggerStay2D(Collider2D collider)
    {
        if (tag == "ExplodableLoad")
        {
            if (collider.tag == "Explodable" || collider.tag == "HeavyLoad")
            {
                if (!exploded)
                {
                    exploded = true;
                    collider.GetComponent<ExplodeTrigger>().strength -= 20;
                    collider.GetComponent<ExplodeTrigger>().CheckDestroy();
                    explosion.SetActive(true);
                    GetComponent<BoxCollider2D>().isTrigger = false;
                    GetComponent<SpriteRenderer>().enabled = false;
                    DestroyBomb();
                    GetComponent<AudioSource>().Play();
                }
            }
        }
    }

    void DestroyBomb()
    {
        Destroy(gameObject, 0.4f);
    }
}
