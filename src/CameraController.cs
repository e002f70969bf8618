/*
 * Runs the main camera in two modes: following the helicopter, or following a floating camera the
 * player drags. FixedUpdate always tracks currentObject, so switching modes only swaps that
 * transform and retargets the parallax and background scripts along with it. RunOnStart must run
 * before the first FixedUpdate, because it sets up the camera and the followed object. In floating
 * mode, CameraSlide turns mouse drags into movement and CameraSmooth carries the motion on after
 * release. CheckPosition keeps the floating camera inside the level bounds.
 */
using UnityEngine.UI;
using UnityEngine;
using System.Collections;

public class CameraController: MonoBehaviour
{

    public TutorialManager tutorialManager;
    public ItemsManager itemsManager;
    public ParallaxScroll parallaxScroll;
    public Transform floatingCamera;
    public GameObject tutorialButton;
    public UIManager uiManager;

    Transform currentObject;
    Vector3 startCameraPos = Vector3.zero;
    Vector3 startTouchPos = Vector3.zero;
    /// <summary>
    /// Ring buffer of the last ten drag offsets from the drag's start position. CameraSlide writes
    /// them at currentPos, and CameraSmooth reads them.
    /// </summary>
    Vector3[] lastPoses = new Vector3[10];
    Camera thisCamera;
    int currentPos;
    float maxBorderX;

    public Sprite[] cameraButtonSprites;
    public Image cameraButtonImage;
    public GameObject helicopterButtons;

    [HideInInspector]
    public bool floatingCameraMode;
    [HideInInspector]
    public bool tutorialUse;

    public void RunOnStart()
    {
        thisCamera = GetComponent<Camera>();
        thisCamera.orthographicSize = 5f;
        floatingCameraMode = false;
        // The right clamp for the floating camera sits 10 units short of the current level's
        // border from ItemsManager.
        maxBorderX = itemsManager.levelMaxBorders[SerializationData.currentData.currentLevel] - 10;

        currentObject = HelicopterActivator.HelicopterActivatorScript.currentHelicopter.transform;
        floatingCamera.position = currentObject.position;

        cameraButtonImage.sprite = cameraButtonSprites[0];
    }

    private void FixedUpdate()
    {
        // Above y=2 the camera rises at half the object's height and zooms out. For example, at
        // y=8 it sits at y=3 with size (8+5.5)/1.5 = 9. At or below 2 it holds y=0 and keeps its
        // last size.
        if (currentObject.position.y > 2f)
        {
            transform.position = new Vector3(currentObject.position.x, currentObject.position.y / 2f - 1f, -10f);
            thisCamera.orthographicSize = (currentObject.position.y + 5.5f) / 1.5f;
        }
        else
        {
            transform.position = new Vector3(currentObject.position.x, 0, -10f);
        }
    }

    public void ChangeMainObject()
    {
        uiManager.globalFunctions.PlayButtonSound(ButtonSounds.general);
        if (!floatingCameraMode)
        {
            floatingCameraMode = true;
            // The floating camera starts at the followed position, so the view does not jump.
            floatingCamera.position = currentObject.position;
            currentObject = floatingCamera;
            parallaxScroll.SetNewTargetObject(currentObject);
            itemsManager.backgroundRewinder.SetNewTargetObject(currentObject);
            // Cancels a return to the helicopter that is still running, so it cannot later switch
            // the target back.
            StopCoroutine("ChangeToHelicopter");
            StartCoroutine("CameraSlide");
            cameraButtonImage.sprite = cameraButtonSprites[1];
            helicopterButtons.SetActive(false);
            tutorialButton.SetActive(false);
        }
        else
        {
            floatingCameraMode = false;
            // The target is not swapped at once: the coroutine first moves the floating camera to
            // the helicopter. Clearing floatingCameraMode also ends the CameraSlide loop.
            StartCoroutine("ChangeToHelicopter");
            cameraButtonImage.sprite = cameraButtonSprites[0];
        }
        // Runs after either branch; during a return, currentObject is still the floating camera,
        // so its height decides the reset to size 5.
        if(currentObject.position.y < 2f)
        {
            thisCamera.orthographicSize = 5f;
        }
    }

   
    IEnumerator ChangeToHelicopter()
    {
        // The helicopter position is read once. Each frame the camera covers 10 × frame time of
        // the remaining distance, until it is within 0.05.
        Vector3 currentHelicopterPos = HelicopterActivator.HelicopterActivatorScript.currentHelicopter.transform.position;
        while (Vector3.Distance(currentObject.position, currentHelicopterPos) > 0.05f)
        {
            currentObject.position = Vector3.Lerp(currentObject.position, currentHelicopterPos, Time.deltaTime * 10f);
            yield return null;
        }
        StopCoroutine("CameraSlide");
        currentObject = HelicopterActivator.HelicopterActivatorScript.currentHelicopter.transform;
        parallaxScroll.SetNewTargetObject(currentObject);
        itemsManager.backgroundRewinder.SetNewTargetObject(currentObject);
        helicopterButtons.SetActive(true);
        // The tutorial button returns only on level 0, and only while the camera button's parent
        // is active.
        if (SerializationData.currentData.currentLevel == 0 && cameraButtonImage.transform.parent.gameObject.activeSelf)
        {
            tutorialButton.SetActive(true);
        }
    }

    IEnumerator CameraSlide()
    {
        while (floatingCameraMode)
        {
            // A press cancels any release slide, records the start positions and empties the
            // sample buffer.
            if (Input.GetMouseButtonDown(0))
            {
                StopCoroutine("CameraSmooth");
                startCameraPos = floatingCamera.position;
                // Subtracting this transform's position makes the touch point relative to the
                // camera, so camera movement during the drag does not feed back into it.
                startTouchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition) - transform.position;
                currentPos = 0;
                for (int i = 0; i < lastPoses.Length; i++)
                {
                    lastPoses[i] = Vector3.zero;
                }
                if (tutorialUse)
                {
                    tutorialUse = false;
                    tutorialManager.Step2Done();
                }
            }
            else if (Input.GetMouseButtonUp(0))
            {
                StartCoroutine("CameraSmooth");
            }
            else if (Input.GetMouseButton(0))
            {
                Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition) - transform.position;
                // The camera moves against the finger: dragging 2 units right of the start point
                // puts it 2 units left of startCameraPos.
                Vector3 pos = startCameraPos - mousePos + startTouchPos;
                floatingCamera.position = pos;
                CheckPosition();

                // Samples are stored after clamping, cycling through indexes 0 to 9.
                lastPoses[currentPos] = floatingCamera.position - startCameraPos;
                currentPos++;
                if(currentPos > 9)
                {
                    currentPos = 0;
                }
            }
            yield return null;
        }
    }

    IEnumerator CameraSmooth()
    {
        Vector3 slideDirection = Vector3.zero;
        for (int i = 0; i < lastPoses.Length; i++)
        {
            slideDirection += lastPoses[i];
        }
        // The average covers all ten slots, with cleared slots counting as zero.
        slideDirection = slideDirection / 10;
       

        // Steps back to the last written slot. Average minus latest offset points against the
        // recent drag: ten samples at 1..10 units right give 5.5 − 10 = −4.5. The loop then moves
        // against this vector, which continues the drag.
        currentPos--;
        if (currentPos < 0)
        {
            currentPos = 9;
        }
        slideDirection = slideDirection - lastPoses[currentPos];
        // The samples are used once, so a release without a drag of its own slides nothing.
        System.Array.Clear(lastPoses, 0, lastPoses.Length);


        float slideTime = 1f;
        // Each frame the camera moves by slideTime²/5 of slideDirection. The slide starts at one
        // fifth of the vector and fades as slideTime falls from 1 to 0.1, which takes about 0.9 s.
        while (slideTime > 0.1f)
        {
            floatingCamera.position = Vector3.Lerp(floatingCamera.position, floatingCamera.position - slideTime * slideDirection, slideTime / 5f);
            CheckPosition();
            slideTime -= Time.deltaTime;
            yield return null;
        }
    }

    /// <summary>
    /// Clamps the floating camera to x between -20 and maxBorderX and y between 0 and 10; for
    /// example, (-25, 12) becomes (-20, 10).
    /// </summary>
    void CheckPosition()
    {
        Vector3 newCameraPos = floatingCamera.position;
        if (newCameraPos.x < -20f)
        {
            newCameraPos.x = -20f;
        }
        else if (newCameraPos.x > maxBorderX)
        {
            newCameraPos.x = maxBorderX;
        }
        if (newCameraPos.y < 0f)
        {
            newCameraPos.y = 0f;
        }
        else if (newCameraPos.y > 10)
        {
            newCameraPos.y = 10;
        }
        floatingCamera.position = newCameraPos;
    }

}
