/*
 * Spawns the selected helicopter, flies it from joystick input, and handles load pickup and the
 * weapon ability that goes with that helicopter. Awake publishes this instance and the UIManager
 * through static fields, which other components read in Start. It then calls InstantiateHelicopter
 * and builds the ability button for helicopters 7, 8, 9 and 11. InstantiateHelicopter caches the
 * new helicopter's rigidbody, joints, sound, force and handler trigger, so it must run before
 * FixedUpdate or any button handler. Loads hang from loadJoint, with a ConstantForce2D offsetting
 * their weight. Weapons use Invoke chains for repeat fire, cooldowns and lightning redraws.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class HelicopterActivator : MonoBehaviour
{
    /// <summary>
    /// Static so HandlerTrigger, ExplodeTrigger and HelicopterController can reach this instance
    /// and the UI without references; Awake sets them, so readers look them up in Start or later.
    /// </summary>
    public static HelicopterActivator HelicopterActivatorScript;
    public static UIManager UIManagerScript;
    public UIManager uiManager;
    public RectTransform mainCanvas;
    public RectTransform helicopterButtons;
    public AudioSource gameSound;
    public HelicopterJoystick helicopterJoystick;
    [HideInInspector]
    public bool blockSteer;
    [HideInInspector]
    public bool lightningOn;
    public GameObject[] helicopterObjects;
    public Color[] helicopterColors;
    [HideInInspector]
    public HelicopterController currentHelicopter;
    Rigidbody2D helicopterRb;
    FixedJoint2D loadJoint;
    [HideInInspector]
    public bool noElectricity = true;
    AudioSource helicopterSound;
    float accelerationForce;
    HandlerTrigger handlerTrigger;
    ConstantForce2D constantForce;
    /// <summary>
    /// False while the helicopter rests with its rotation frozen; the next joystick input unfreezes
    /// it.
    /// </summary>
    bool flying;
    public GameObject specialAbilityButtonPrefab;
    GameObject specialAbilityButton;
    public Sprite[] specialAbilitySprites;
    public Sprite[] takeLoadSprites;

    public AudioClip[] weaponClips;
    bool isSoundPlaying;

    /// <summary>
    /// The attached load's real tag is kept in tempTag while the load carries a temporary tag, so
    /// release can restore it.
    /// </summary>
    bool renamedTag;
    string tempTag;
    /// <summary>
    /// True from arming pickup until release; TakeLoadButton toggles between these two states on
    /// it.
    /// </summary>
    bool loadButtonEnabled;
    public Image loadButton;
    /// <summary>
    /// Horizontal limits; beyond them, the joystick can only push the helicopter back toward the
    /// range.
    /// </summary>
    public float heliBorderMax;
    public float heliBorderMin;

    //wyrzutnia
    public GameObject bombPrefab;

    //armata
    public GameObject bulletPrefab;
    bool bulletOn;

    //rakietowiec
    float rocketWaitTime = 2f;
    FixedJoint2D rocketJoint;
    public GameObject rocketPrefab;

    float bombWaitTime = 2.5f;
    /// <summary>
    /// Second Image under the ability button; it is filled to 1 on use and drained to 0 over the
    /// wait time.
    /// </summary>
    Image cooldownImage;
    bool coolingDown;

    private void Awake()
    {
        HelicopterActivatorScript = GetComponent<HelicopterActivator>();
        UIManagerScript = uiManager;
        int currentHeli = SerializationData.currentData.currentHelicopter;

        InstantiateHelicopter();

        //ABILITIES
        if (currentHeli == 7)
        {
            // Bomb (8) and rocket (11) use Button onClick with a cooldown overlay, while lightning
            // (7) and bullets (9) use PointerDown/PointerUp so firing lasts while the button is
            // held.
            specialAbilityButton = Instantiate(specialAbilityButtonPrefab, helicopterButtons);
            specialAbilityButton.GetComponent<Image>().sprite = specialAbilitySprites[0];
            EventTrigger trigger = specialAbilityButton.GetComponent<EventTrigger>();
            EventTrigger.Entry entry = new EventTrigger.Entry();
            entry.eventID = EventTriggerType.PointerDown;
            entry.callback.AddListener((eventData) => { LightningButtonDown(); });
            trigger.triggers.Add(entry);

            entry = new EventTrigger.Entry();
            entry.eventID = EventTriggerType.PointerUp;
            entry.callback.AddListener((eventData) => { LightningButtonUp(); });
            trigger.triggers.Add(entry);

            // Hold-to-fire abilities have no cooldown, so the child overlay Image is hidden.
            specialAbilityButton.GetComponentsInChildren<Image>()[1].enabled = false;
        }
        else if (currentHeli == 8)
        {
            specialAbilityButton = Instantiate(specialAbilityButtonPrefab, helicopterButtons);
            specialAbilityButton.GetComponent<Image>().sprite = specialAbilitySprites[1];
            specialAbilityButton.GetComponent<Button>().onClick.AddListener(BombButton);

            cooldownImage = specialAbilityButton.GetComponentsInChildren<Image>()[1];
            cooldownImage.sprite = specialAbilitySprites[1];
        }
        else if (currentHeli == 9)
        {
            specialAbilityButton = Instantiate(specialAbilityButtonPrefab, helicopterButtons);
            specialAbilityButton.GetComponent<Image>().sprite = specialAbilitySprites[2];
            EventTrigger trigger = specialAbilityButton.GetComponent<EventTrigger>();
            EventTrigger.Entry entry = new EventTrigger.Entry();
            entry.eventID = EventTriggerType.PointerDown;
            entry.callback.AddListener((eventData) => { BulletButtonDown(); });
            trigger.triggers.Add(entry);

            entry = new EventTrigger.Entry();
            entry.eventID = EventTriggerType.PointerUp;
            entry.callback.AddListener((eventData) => { BulletButtonUp(); });
            trigger.triggers.Add(entry);

            specialAbilityButton.GetComponentsInChildren<Image>()[1].enabled = false;
        }
        else if (currentHeli == 11)
        {
            specialAbilityButton = Instantiate(specialAbilityButtonPrefab, helicopterButtons);
            specialAbilityButton.GetComponent<Image>().sprite = specialAbilitySprites[3];
            specialAbilityButton.GetComponent<Button>().onClick.AddListener(RocketButton);

            cooldownImage = specialAbilityButton.GetComponentsInChildren<Image>()[1];
            cooldownImage.sprite = specialAbilitySprites[3];
        }
    }

    public void InstantiateHelicopter()
    {
        // Replacing an existing helicopter allows respawning, and every cached reference below is
        // refreshed from the new instance.
        if (currentHelicopter != null)
            Destroy(currentHelicopter.gameObject);

        int currentHeli = SerializationData.currentData.currentHelicopter;

        currentHelicopter = Instantiate(helicopterObjects[currentHeli], transform).GetComponent<HelicopterController>();
        currentHelicopter.uiManager = uiManager;
        helicopterRb = currentHelicopter.GetComponent<Rigidbody2D>();
        loadJoint = currentHelicopter.loadJoint;
        helicopterSound = currentHelicopter.helicopterSound;
        accelerationForce = currentHelicopter.accelerationForce;
        handlerTrigger = currentHelicopter.handlerTrigger;
        constantForce = currentHelicopter.constantForce;

        //KOLORY
        for (int a = 1; a < currentHeli / 3 + 4; a++)
            currentHelicopter.GetComponentsInChildren<SpriteRenderer>()[a].color = helicopterColors[SerializationData.currentData.helicopterParts[currentHeli, a - 1]];
        // Helicopters above 8 also colour renderers 7 and 8 with part 5.
        if (currentHeli > 8)
        {
            currentHelicopter.GetComponentsInChildren<SpriteRenderer>()[7].color = helicopterColors[SerializationData.currentData.helicopterParts[currentHeli, 5]];
            currentHelicopter.GetComponentsInChildren<SpriteRenderer>()[8].color = helicopterColors[SerializationData.currentData.helicopterParts[currentHeli, 5]];
        }

        flying = true;
        //COOLDOWN
        if (coolingDown)
        {
            coolingDown = false;
            if (SerializationData.currentData.currentHelicopter == 11)
                cooldownImage.fillAmount = 0;
            else
                cooldownImage.fillAmount = 0;
        }

        blockSteer = false;
        helicopterButtons.gameObject.SetActive(true);

        // Pickup starts disarmed, with the button showing its idle sprite.
        loadButtonEnabled = false;
        renamedTag = false;
        loadButton.sprite = takeLoadSprites[0];

        // The rocket helicopter spawns a rocket at rocketSpawn and holds it on rocketJoint; the
        // joint is disabled while connectedBody is swapped, then re-enabled.
        if (currentHeli == 11)
        {
            rocketJoint = currentHelicopter.rocketJoint;
            rocketJoint.enabled = false;
            GameObject rocket = Instantiate(rocketPrefab, currentHelicopter.rocketSpawn.position, Quaternion.identity);
            rocketJoint.connectedBody = rocket.GetComponent<Rigidbody2D>();
            rocketJoint.enabled = true;
        }
    }

    private void Update()
    {
        if (coolingDown)
        {
            // A drain rate of 1/wait per second empties the fill from 1 in the wait time: rocket 2
            // s at 0.5/s, bomb 2.5 s at 0.4/s.
            if (SerializationData.currentData.currentHelicopter == 11)
                cooldownImage.fillAmount -= (1 / rocketWaitTime) * Time.deltaTime;
            else
                cooldownImage.fillAmount -= (1 / bombWaitTime) * Time.deltaTime;
        }

        // The space key works as a keyboard alternative to the load button.
        if (Input.GetKeyDown("space"))
            TakeLoadButton();
    }

    private void FixedUpdate()
    {
        // Pitch rises with speed; e.g. speed 5 gives 0.9 + 5/25 = 1.1.
        helicopterSound.pitch = 0.9f + Mathf.Abs(helicopterRb.velocity.magnitude) / 25;
        if (helicopterJoystick.JoystickPosition() != Vector2.zero)
        {
            if (!flying)
            {
                flying = true;
                helicopterRb.constraints = RigidbodyConstraints2D.None;
            }
            Vector2 force = new Vector2(0, 0);
            // Leans toward -10° times joystick x, closing 4% of the remaining gap each physics
            // step; full right (x = 1) leans to -10°.
            helicopterRb.transform.rotation = Quaternion.Lerp(helicopterRb.transform.rotation, Quaternion.Euler(0, 0, helicopterJoystick.JoystickPosition().x * -10), 0.04f);
            // Upward thrust applies only below y = 8, which caps climb height; pushing down always
            // works. With Unity's default 0.02 s step, 50 * fixedDeltaTime is 1.
            if (helicopterRb.transform.position.y < 8 || helicopterJoystick.JoystickPosition().y < 0)
                force.y = helicopterJoystick.JoystickPosition().y * accelerationForce * 50 * Time.fixedDeltaTime;
            else
                force.y = 0;

            // Sideways thrust applies inside the borders, or outside them only when pushing back
            // in; e.g. past heliBorderMax, joystick x < 0 gets force and x > 0 gets none.
            if ((helicopterRb.transform.position.x < heliBorderMax && helicopterRb.transform.position.x > heliBorderMin) || (helicopterRb.transform.position.x > heliBorderMax && helicopterJoystick.JoystickPosition().x < 0 || helicopterRb.transform.position.x < heliBorderMin && helicopterJoystick.JoystickPosition().x > 0))
                force.x = helicopterJoystick.JoystickPosition().x * accelerationForce * 50 * Time.fixedDeltaTime;
            else
                force.x = 0;

            helicopterRb.AddForce(force);
            
        }
        else
        {
            // With no input, the helicopter eases toward -4° until quaternion z lies between -0.05
            // and -0.03 (-4° gives z ≈ -0.035), then freezes its rotation.
            if ((helicopterRb.transform.rotation.z > -0.03f || helicopterRb.transform.rotation.z < -0.05f) && helicopterRb != null)
            {
                helicopterRb.transform.rotation = Quaternion.Lerp(helicopterRb.transform.rotation, Quaternion.Euler(0, 0, -4), 0.05f);
            }
            else
            {
                if (flying)
                {
                    flying = false;
                    helicopterRb.constraints = RigidbodyConstraints2D.FreezeRotation;
                }
            }
        }
    }

    public void TakeLoadButton()
    {
        // The first press arms the hook; the second releases whatever is attached and disarms it.
        if (!loadButtonEnabled)
        {
            loadButtonEnabled = true;
            handlerTrigger.canTakeLoad = true;
            handlerTrigger.canTakeHeavyLoad = true;
            loadButton.sprite = takeLoadSprites[1];
            
        }
        else
        {
            // Returns the upward force to its fixed base value, discarding the weight that
            // JoinLoad added.
            constantForce.force = new Vector2(0, 51.97525f);
            loadButtonEnabled = false;
            handlerTrigger.canTakeLoad = false;
            handlerTrigger.canTakeHeavyLoad = false;
            if (renamedTag)
            {
                // The original tag is restored before the joint lets the load go.
                loadJoint.connectedBody.gameObject.tag = tempTag;
            }
            loadJoint.enabled = false;
            uiManager.PlayShortSound(2);
            loadButton.sprite = takeLoadSprites[0];
            renamedTag = false;

            loadJoint.autoConfigureConnectedAnchor = true;
        }
    }

    public void JoinLoad(Collider2D loadCollider)
    {
        // Adds the load's weight (mass × 9.80665) to the upward force so lift stays balanced; e.g.
        // mass 2 adds 19.6133.
        Vector2 force = constantForce.force;
        force.y = force.y + loadCollider.GetComponent<Rigidbody2D>().mass * 9.80665f;
        constantForce.force = force;

        renamedTag = false;
        loadJoint.connectedBody = loadCollider.GetComponent<Rigidbody2D>();
        loadJoint.enabled = true;
        // Auto-configure is switched off only after the joint is enabled, which keeps the anchor
        // fixed at its attach-time offset.
        loadJoint.autoConfigureConnectedAnchor = false;

        // Coal and ExplodableLoad wear "TempTag" while carried, so code matching their real tags
        // ignores them until release.
        if (loadJoint.connectedBody.gameObject.tag == "Coal" || loadJoint.connectedBody.gameObject.tag == "ExplodableLoad")
        {
            tempTag = loadJoint.connectedBody.gameObject.tag;
            loadJoint.connectedBody.gameObject.tag = "TempTag";
            renamedTag = true;
        }
        loadButton.sprite = takeLoadSprites[2];
        uiManager.PlayShortSound(2);
    }

    public void JoinHeavyLoad(Collider2D loadCollider)
    {
        // Adds no weight compensation; the load is tagged Heli11, which HeavyLoadGround watches,
        // and gets HeavyLoad back on release.
        renamedTag = true;

        loadJoint.connectedBody = loadCollider.GetComponent<Rigidbody2D>();
        loadJoint.enabled = true;
        loadJoint.autoConfigureConnectedAnchor = false;
        loadJoint.connectedBody.gameObject.tag = "Heli11";
        tempTag = "HeavyLoad";
        loadButton.sprite = takeLoadSprites[2];
        uiManager.PlayShortSound(2);
    }

    void RocketButton()
    {
        if (!blockSteer)
        {
            gameSound.PlayOneShot(weaponClips[3]);
            // Lightens the held rocket and lets it go by disabling the joint, then attaches a
            // fresh rocket at the spawn point with the helicopter's rotation.
            rocketJoint.connectedBody.mass = 0.1f;
            rocketJoint.enabled = false;
            GameObject rocket = Instantiate(rocketPrefab, currentHelicopter.rocketSpawn.position, currentHelicopter.transform.rotation);
            rocketJoint.connectedBody = rocket.GetComponent<Rigidbody2D>();
            rocketJoint.enabled = true;

            cooldownImage.fillAmount = 1;
            coolingDown = true;
            // The button stays disabled for rocketWaitTime, until RocketEnable turns it back on
            // and stops the overlay drain.
            specialAbilityButton.GetComponent<Button>().enabled = false;
            Invoke("RocketEnable", rocketWaitTime);
        }
    }

    void RocketEnable()
    {
        specialAbilityButton.GetComponent<Button>().enabled = true;
        coolingDown = false;
    }

    void BulletButtonDown()
    {
        if (!blockSteer)
        {
            // BulletShoot keeps the firing chain going only while this stays true.
            bulletOn = true;
            if (!isSoundPlaying)
            {
                isSoundPlaying = true;
                gameSound.clip = weaponClips[2];
                gameSound.Play();
            }
            // Fires every 0.1 s while held, by re-entering this method from BulletShoot. A press
            // while a shot is still pending takes that shot over, so only one chain runs.
            CancelInvoke("BulletShoot");
            Invoke("BulletShoot", 0.1f);
        }
    }

    void BulletShoot()
    {
        // A release between shots still lets the pending shot fire once; that shot just schedules
        // no further one.
        Instantiate(bulletPrefab, currentHelicopter.bulletSpawn.position, Quaternion.identity);
        if (bulletOn)
        {
            BulletButtonDown();
        }
    }

    void BulletButtonUp()
    {
        gameSound.Stop();
        // Clearing isSoundPlaying lets the next press restart the firing clip.
        bulletOn = false;
        isSoundPlaying = false;
    }

    void BombButton()
    {
        if (!blockSteer)
        {
            gameSound.PlayOneShot(weaponClips[1]);
            // The bomb drops unrotated at bombSpawn; the cooldown follows the same pattern as the
            // rocket's, timed by bombWaitTime.
            Instantiate(bombPrefab, currentHelicopter.bombSpawn.position, Quaternion.identity);
            cooldownImage.fillAmount = 1;
            coolingDown = true;
            specialAbilityButton.GetComponent<Button>().enabled = false;
            Invoke("BombEnable", bombWaitTime);
        }
    }

    void BombEnable()
    {
        specialAbilityButton.GetComponent<Button>().enabled = true;
        coolingDown = false;
    }

    void LightningButtonDown()
    {
        if (!blockSteer)
        {
            lightningOn = true;
            if (!isSoundPlaying)
            {
                isSoundPlaying = true;
                gameSound.clip = weaponClips[0];
                gameSound.Play();
            }
            // While noElectricity is true, a 0.8 s chain through ChangeLightningEnd moves the bolt
            // and re-enters this method for as long as the button is held.
            currentHelicopter.lightningObject.SetActive(true);
            if (noElectricity)
                Invoke("ChangeLightningEnd", 0.8f);
        }
    }

    void ChangeLightningEnd()
    {
        // Moves the bolt's second child to a random local point between -2 and 4 horizontally and
        // -3 and 3 vertically.
        currentHelicopter.lightningObject.transform.GetChild(1).localPosition = new Vector3(Random.Range(-2f, 4f), Random.Range(-3f, 3f), 0);
        if (lightningOn)
            LightningButtonDown();
    }

    void LightningButtonUp()
    {
        lightningOn = false;
        currentHelicopter.lightningObject.SetActive(false);
        isSoundPlaying = false;
        gameSound.Stop();
        // Cancelling the pending redraw stops the chain from re-enabling the lightning after
        // release.
        CancelInvoke("ChangeLightningEnd");
    }
}
