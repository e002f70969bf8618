/*
 * Moves a fired bullet forward each frame and keeps it level. It is removed once it gets more than
 * 30 units ahead of the helicopter in x. If it hits an Explodable object first, it shows the
 * explosion, hides, and is destroyed 0.1 s later; the flag makes sure only one of these endings
 * happens.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class BulletTrigger: MonoBehaviour
{
    public Rigidbody2D bulletRb;
    Transform currentHelicopter;
    public GameObject explosion;
    bool exploded;
    // Start is called before the first frame update
    void Start()
    {
        currentHelicopter = HelicopterActivator.HelicopterActivatorScript.currentHelicopter.transform;
        StartCoroutine("BulletOut");
    }

    System.Collections.IEnumerator BulletOut()
    {
        while (!exploded)
        {
            bulletRb.AddForce(new Vector2(5, 0.5f) * Time.deltaTime);
            if(transform.rotation.z > 0.01f || transform.rotation.z < -0.01f)
            {
                transform.rotation = Quaternion.RotateTowards(transform.rotation, Quaternion.Euler(Vector3.zero), 0.5f);
            }
            // Only the gap in x counts: a bullet at x=45 with the helicopter at x=10 is 35 ahead
            // and is removed. A bullet behind the helicopter never meets this check.
            if (gameObject.transform.position.x - currentHelicopter.position.x > 30f)
            {
                exploded = true;
                Destroy(gameObject);
            }
            yield return null;
        }
    }

    private void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.gameObject.tag == "Explodable" && !exploded)
        {
            exploded = true;
            explosion.SetActive(true);
            GetComponent<SpriteRenderer>().enabled = false;
            DestroyBullet();
        }
    }

    void DestroyBullet()
    {
        Destroy(gameObject, 0.1f);
    }
}
