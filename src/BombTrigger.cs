/*
 * Pushes a dropped bomb a little each frame and eases it back upright. The bomb ends when it meets
 * an Explodable object, where it shows the explosion and is removed 0.4 s later, or when it falls
 * below y = -10.
 */
using System.Collections;
using UnityEngine;

public class BombTrigger: MonoBehaviour
{
    public Rigidbody2D bombRb;
    public GameObject explosion;
    bool exploded;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("BombOut");
    }

    public IEnumerator BombOut()
    {
        while (!exploded)
        {
            // Scaling the force by frame time keeps the push per second roughly the same at any
            // frame rate.
            bombRb.AddForce(new Vector2(2.5f, 0.98f) * Time.deltaTime);
            // rotation.z is the quaternion component, not an angle; while it is off zero, the bomb
            // turns toward upright by at most 0.5 degrees per frame.
            if (transform.rotation.z > 0.01f || transform.rotation.z < -0.01f)
            {
                transform.rotation = Quaternion.RotateTowards(transform.rotation, Quaternion.Euler(Vector3.zero), 0.5f);
            }
            if (transform.position.y < -10f) {
                // Setting the flag ends the loop, and it also blocks a late trigger explosion.
                exploded = true;
                Destroy(gameObject);
            }
            yield return null;
        }
    }

    private void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.tag == "Explodable" && !exploded)
        {
            exploded = true;
            explosion.SetActive(true);
            GetComponent<PolygonCollider2D>().isTrigger = false;
            GetComponent<SpriteRenderer>().enabled = false;
            DestroyBomb();
            GetComponent<AudioSource>().Play();
        }
    }

    void DestroyBomb()
    {
        Destroy(gameObject, 0.4f);
    }
}
