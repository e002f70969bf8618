/*
 * Runs a step-by-step tutorial in which each finished step tears down its arrow and trigger,
 * spawns the next ones, and arms the next completion hook. Steps advance in one fixed order
 * through three channels. Button clicks use listeners added and removed per step. Joystick
 * movement is polled by a coroutine. Trigger objects spawned under this transform call back
 * through TutorialTrigger. During the run, controls are disabled and re-enabled selectively, and
 * TutorialReset undoes whatever step is in progress.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TutorialManager : MonoBehaviour
{
    public CameraController cameraController;

    public RectTransform mainCanvas;

    public UIManager uiManager;

    public Button loadButton;

    public Button speedUpTruckButton;

    public Button cameraButton;

    public Button tutorialButton;

    public Button tipButton;

    public GameObject tutorialPanelPrefab;
    [HideInInspector]
    public GameObject tutorialPanel;

    public GameObject tutorialEndPanelPrefab;
    [HideInInspector]
    public GameObject tutorialEndPanel;

    public HelicopterJoystick helicopterJoystick;

    /// <summary>
    /// Indices 0 to 2 are used, and 1 and 2 are shown together in step 8.
    /// </summary>
    public GameObject[] terrainArrows;

    /// <summary>
    /// Indices 0 to 4 are used; indices 0, 2 and 3 are each reused in two steps.
    /// </summary>
    public GameObject[] canvasArrows;

    public GameObject slideTipPrefab;

    GameObject slideTip;

    GameObject currentArrow;

    GameObject currentArrow2;

    /// <summary>
    /// Indices 0 to 6 are spawned as children of this transform, which lets TutorialTrigger reach
    /// this manager through GetComponentInParent.
    /// </summary>
    public GameObject[] triggers;

    GameObject currentTrigger;

    GameObject currentTrigger2;

    public GameObject truckCollidersPrefab;

    GameObject truckColliders;

    [HideInInspector]
    public bool condition1;
    [HideInInspector]
    public bool condition2;

    //private
    private bool step9Done;

    private bool tutorialOn;

    void Start()
    {
        // The offer appears automatically only on a first run at level 0.
        if(!SerializationData.currentData.tutorial && SerializationData.currentData.currentLevel == 0)
        {
            InstantiateTutorialPanel();
        }
    }

    public void InstantiateTutorialPanel()
    {
        // The first call marks the tutorial as seen, so the automatic offer never repeats. Later
        // calls come from a button press, so only those play the click sound.
        if(!SerializationData.currentData.tutorial)
        {
            SerializationData.currentData.tutorial = true;
        }
        else
        {
            uiManager.globalFunctions.PlayButtonSound(ButtonSounds.general);
        }

        tutorialPanel = Instantiate(tutorialPanelPrefab, mainCanvas);

        // The order of the Button and Text components in the prefab is significant: index 0 is yes
        // and index 1 is no.
        tutorialPanel.GetComponentsInChildren<Button>()[0].onClick.AddListener(TutorialYesButton);
        tutorialPanel.GetComponentsInChildren<Button>()[1].onClick.AddListener(TutorialNoButton);

        tutorialPanel.GetComponentsInChildren<Text>()[0].text = Item.tutorial + "?";
        tutorialPanel.GetComponentsInChildren<Text>()[1].text = Item.yes;
        tutorialPanel.GetComponentsInChildren<Text>()[2].text = Item.no;
    }

    public void TutorialReset()
    {
        // The guard makes a reset before the tutorial is accepted do nothing.
        if (tutorialOn)
        {
            tutorialOn = false;

            helicopterJoystick.enabled = true;
            cameraButton.enabled = true;
            loadButton.enabled = true;
            tutorialButton.enabled = true;
            tipButton.enabled = true;
            speedUpTruckButton.enabled = true;

            // A destroyed Unity object compares equal to null, so each check also skips objects
            // already destroyed by an earlier step.
            if(currentArrow != null)
            {
                Destroy(currentArrow);
            }
            if(currentArrow2 != null)
            {
                Destroy(currentArrow2);
            }

            if(currentTrigger != null)
            {
                Destroy(currentTrigger);
            }
            if(currentTrigger2 != null)
            {
                Destroy(currentTrigger2);
            }

            if(truckColliders != null)
            {
                Destroy(truckColliders);
            }

            // tutorialUse is cleared only here, when the slide tip from step 1 is still present.
            if (slideTip != null)
            {
                Destroy(slideTip);

                cameraController.tutorialUse = false;
            }

            // Every step listener is removed whatever the current step, so a restart cannot run a
            // step twice.
            cameraButton.onClick.RemoveListener(Step1Done);
            cameraButton.onClick.RemoveListener(Step3Done);
            loadButton.onClick.RemoveListener(Step6Done);
            loadButton.onClick.RemoveListener(Step10Done);
            speedUpTruckButton.onClick.RemoveListener(Step11Done);

            // Stopping by name works because step 3 started the coroutine by the same string.
            StopCoroutine("WaitOnJoystickMove");

            step9Done = false;
        }
    }

    /// <summary>
    /// Accepting the tutorial leaves only the camera button active, so its click becomes step 1.
    /// </summary>
    void TutorialYesButton()
    {
        tutorialOn = true;

        uiManager.globalFunctions.PlayButtonSound(ButtonSounds.general);

        Destroy(tutorialPanel);

        helicopterJoystick.enabled = false;
        loadButton.enabled = false;
        tutorialButton.enabled = false;
        tipButton.enabled = false;
        speedUpTruckButton.enabled = false;

        cameraButton.onClick.AddListener(Step1Done);

        currentArrow = Instantiate(canvasArrows[0], mainCanvas);

        // The truck colliders stay until step 7 destroys them.
        truckColliders = Instantiate(truckCollidersPrefab, transform);
    }

    public void TutorialNoButton()
    {
        uiManager.globalFunctions.PlayButtonSound(ButtonSounds.general);

        Destroy(tutorialPanel);
    }

    //STEPS
    //step 1
    void Step1Done()
    {
        // Step 1 removes its own listener, so a second camera click does not reach it.
        Destroy(currentArrow);

        cameraButton.onClick.RemoveListener(Step1Done);

        slideTip = Instantiate(slideTipPrefab, mainCanvas);

        // While tutorialUse is true the camera controller behaves differently; Step2Done is public
        // so other code can end this explanation step.
        cameraController.tutorialUse = true;
    }

    //step 2 explanation controll
    public void Step2Done()
    {
        Destroy(slideTip);

        currentArrow = Instantiate(canvasArrows[0], mainCanvas);

        cameraButton.onClick.AddListener(Step3Done);
    }

    //step 3
    void Step3Done()
    {
        Destroy(currentArrow);

        cameraButton.onClick.RemoveListener(Step3Done);

        cameraButton.enabled = false;

        helicopterJoystick.enabled = true;

        // Started by name so StopCoroutine with the same string can end it from here or from
        // TutorialReset.
        StartCoroutine("WaitOnJoystickMove");

        currentArrow = Instantiate(canvasArrows[1], mainCanvas);
    }

    //step 4
    IEnumerator WaitOnJoystickMove()
    {
        // Polls once per frame until the joystick leaves the exact origin on either axis.
        while(true)
        {
            if(helicopterJoystick.JoystickPosition().x != 0 || helicopterJoystick.JoystickPosition().y != 0)
            {
                Step4Done();

                // The coroutine stops itself, so after the current yield it is never resumed and
                // Step4Done runs once.
                StopCoroutine("WaitOnJoystickMove");
            }
            yield return null;
        }
    }
    /// <summary>
    /// Trigger 0 calls Step5Done when the helicopter enters it.
    /// </summary>
    public void Step4Done()
    {
        Destroy(currentArrow);

        currentArrow = Instantiate(canvasArrows[2], mainCanvas);

        currentTrigger = Instantiate(triggers[0], transform);
    }
    //step 5
    public void Step5Done()
    {
        Destroy(currentArrow);

        Destroy(currentTrigger);

        currentArrow = Instantiate(canvasArrows[3], mainCanvas);

        // The load button was disabled when the tutorial was accepted; it is enabled here only so
        // its click can complete step 6.
        loadButton.enabled = true;

        loadButton.onClick.AddListener(Step6Done);
    }

    //step 6
    void Step6Done()
    {
        Destroy(currentArrow);

        loadButton.enabled = false;

        loadButton.onClick.RemoveListener(Step6Done);

        // Trigger 1 fires Step7Done when a Handler-tagged collider enters it.
        currentTrigger = Instantiate(triggers[1], transform);

        // The arrow is parented to the trigger, so it sits at the trigger's position.
        currentArrow = Instantiate(terrainArrows[0], currentTrigger.transform);
    }

    //step 7
    public void Step7Done()
    {
        Destroy(currentArrow);

        Destroy(currentTrigger);

        // The truck colliders spawned at acceptance are removed from this step on.
        Destroy(truckColliders);

        currentTrigger = Instantiate(triggers[2], transform);

        currentArrow = Instantiate(canvasArrows[2], mainCanvas);
    }

    //step 8
    public void Step8Done()
    {
        Destroy(currentArrow);
        Destroy(currentTrigger);

        // Two terrain arrows and two triggers mark the two spots where a load must be placed.
        currentArrow = Instantiate(terrainArrows[1], transform);
        currentArrow2 = Instantiate(terrainArrows[2], transform);

        // Triggers 3 and 4 set condition1 and condition2 while a load is inside them.
        currentTrigger = Instantiate(triggers[3], transform);
        currentTrigger2 = Instantiate(triggers[4], transform);
    }

    //step 9
    public void CheckStep9Done()
    {
        // Both spots must be occupied at the same moment; step9Done makes sure step 9 runs only
        // once even if loads go in and out again.
        if(condition1 && condition2 && !step9Done)
        {
            step9Done = true;

            Step9Done();
        }
    }
    void Step9Done()
    {
        Destroy(currentArrow);
        Destroy(currentTrigger);
        Destroy(currentArrow2);
        Destroy(currentTrigger2);

        currentArrow = Instantiate(canvasArrows[3], mainCanvas);

        // The load button is enabled again here, after step 6 disabled it.
        loadButton.onClick.AddListener(Step10Done);
        loadButton.enabled = true;
    }

    //step 10
    void Step10Done()
    {
        Destroy(currentArrow);

        loadButton.onClick.RemoveListener(Step10Done);

        currentArrow = Instantiate(canvasArrows[4], mainCanvas);

        // Step 11 waits for the speed-up button to be clicked.
        speedUpTruckButton.onClick.AddListener(Step11Done);

        speedUpTruckButton.enabled = true;
    }

    //step 11
    void Step11Done()
    {
        speedUpTruckButton.onClick.RemoveListener(Step11Done);

        Destroy(currentArrow);

        // Trigger 5 fires Step12Done when a Vehicle-tagged collider enters it.
        currentTrigger = Instantiate(triggers[5], transform);
    }

    //step 12
    public void Step12Done()
    {
        Destroy(currentTrigger);

        tutorialEndPanel = Instantiate(tutorialEndPanelPrefab, mainCanvas);

        // The end panel has a single button, which closes it.
        tutorialEndPanel.GetComponentInChildren<Button>().onClick.AddListener(DestroyTutorialEndPanel);

        tutorialEndPanel.GetComponentsInChildren<Text>()[0].text = Item.tutorialdone;
        tutorialEndPanel.GetComponentsInChildren<Text>()[1].text = Item.tutorialinfo;

        // For language values 7 and 10 the second RectTransform is widened.
        // GetComponentsInChildren lists the panel's own RectTransform first, so index 1 is the
        // first descendant. Other languages keep the prefab size.
        if(SerializationData.currentData.language == 7)
        {
            tutorialEndPanel.GetComponentsInChildren<RectTransform>()[1].sizeDelta = new Vector2(660, 450);
        }
        else if(SerializationData.currentData.language == 10)
        {
            tutorialEndPanel.GetComponentsInChildren<RectTransform>()[1].sizeDelta = new Vector2(800, 450);
        }

        currentTrigger = Instantiate(triggers[6], transform);
    }

    public void DestroyTutorialEndPanel()
    {
        Destroy(currentTrigger);

        uiManager.globalFunctions.PlayButtonSound(ButtonSounds.general);

        Destroy(tutorialEndPanel);

        // Only the tip button is re-enabled. tutorialOn stays true, so a later TutorialReset still
        // restores the other controls.
        tipButton.enabled = true;
    }
}
