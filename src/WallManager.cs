/*
 * Breaks a wall in stages. A Ram contact counts once until WallTriggerArea sees the ram leave and
 * sets couldHit again; a Bullet counts unless a ram contact is pending; Rocket, Bomb and
 * ExplodableLoad destroy it at once. Hits one to four show wallSprites 0 to 3, and the fifth calls
 * DestroyAll, which shows wallSprites[4], disables the collider and deactivates loseTrigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class WallManager : MonoBehaviour {

    [HideInInspector] public bool couldHit = true;
    /// <summary>
    /// Number of damage stages shown, 0 to 4.
    /// </summary>
    int currentHit = 0;
    public GameObject loseTrigger;
    public Sprite[] wallSprites;
    public ParticleSystem hitParticle;

	// Use this for initialization
	void Start () {
        hitParticle.Stop();
    }

    void OnTriggerEnter2D (Collider2D collider) {

        if( collider.tag == "Ram" ) {
            DestroyPart();
        }
        else if (collider.tag == "Bullet") {
            DestroyPartByBullet();
        }

        else if (collider.tag == "Rocket" || collider.tag == "Bomb" || collider.tag == "ExplodableLoad") {
            DestroyAll();
        }
    }
    
    void DestroyPart() {
        if ( couldHit ) {
            couldHit = false;
            GetComponent<AudioSource>().Play();
            // Stopping first restarts the particles even while a previous burst runs.
            hitParticle.Stop();
            hitParticle.Play();
            if ( currentHit < 4 ) {
                GetComponent<SpriteRenderer>().sprite = wallSprites[currentHit];
                currentHit++;
            }
            else {
                DestroyAll();
            }
            GetComponent<Animator>().SetTrigger("shake");
        }
    }

    void DestroyPartByBullet() {
        if ( couldHit) {
            hitParticle.Stop();
            hitParticle.Play();
            // couldHit is set back to true within this call, so bullets never block each other.
            couldHit = false;
            if ( currentHit < 4 ) {
                GetComponent<SpriteRenderer>().sprite = wallSprites[currentHit];
                currentHit++;
            }
            else {
                DestroyAll();
            }
            couldHit = true;
        }
    }

    /// <summary>
    /// Needs a fifth sprite at wallSprites[4].
    /// </summary>
    void DestroyAll() {
        GetComponent<Animator>().SetTrigger("destroy");
        GetComponent<SpriteRenderer>().sprite = wallSprites[4];
        GetComponent<BoxCollider2D>().enabled = false;
        loseTrigger.SetActive(false);
    }
}
