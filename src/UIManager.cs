/*
 * Runs one level's interface and flow inside a single scene. Start finds the object tagged
 * GlobalFunctions and calls RunOnStart, which resets flags, timer, stars, music and tips and then
 * restarts the helicopter, vehicle, camera and parallax. Update counts the timer down while
 * gameRun and star2 hold, drops a star as each time window runs out, and turns Escape into closing
 * the topmost overlay or opening the pause menu. VehicleManager.VehicleGo starts the run through
 * LevelStart, and PreGameOver or InstantiateWinPanel end it, with gameWin and gameLose letting
 * only one result show. Restart and next level rebuild in place through RunOnStart, while exit
 * saves and loads another scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

public class UIManager : MonoBehaviour {

    public RectTransform mainCanvas;
    public Text goldText;
    /// <summary>
    /// Assigned in Start from the tagged object; VehicleManager reaches GlobalFunctions through
    /// this field for button sounds.
    /// </summary>
    [HideInInspector] public GlobalFunctions globalFunctions;
    public VehicleManager vehicleManager;
    public HelicopterActivator helicopterActivator;
    public ItemsManager itemsManager;
    public CameraController cameraController;
    public ParallaxScroll parallaxScroll;
    public TutorialManager tutorialManager;

    AudioSource gameMusic;
    public AudioClip[] musicClips;
    /// <summary>
    /// Index into musicClips of the clip last started; Update uses it to pick a different clip
    /// next.
    /// </summary>
    int soundNumber;

    public GameObject pausePanelPrefab;
    GameObject pausePanel;
    public GameObject winStarPrefab;
    public GameObject winPanelPrefab;
    GameObject winPanel;
    public GameObject losePanelPrefab;
    GameObject losePanel;
    public GameObject loadingPanelPrefab;
    GameObject loadingPanel;

    public Image[] timeStars;
    /// <summary>
    /// Cleared in order by SetTimerText as the time windows run out: both true means three stars,
    /// only star2 means two, neither means one.
    /// </summary>
    bool star3;
    bool star2;
    /// <summary>
    /// Seconds left in the current star window; it starts at the level's levelTime and is refilled
    /// once to a quarter of it.
    /// </summary>
    float timer;
    public Text timeCounter;
    int minutes;
    int seconds;
    string sseconds;
    /// <summary>
    /// Hundredths of a second shown after the seconds; sseconds and shoasecond hold the zero-padded
    /// text.
    /// </summary>
    int hoasecond;
    string shoasecond;
    /// <summary>
    /// gameRun lets the timer tick; gameWin and gameLose mark a finished run and block Escape and a
    /// second result.
    /// </summary>
    bool gameRun;
    bool gameWin;
    bool gameLose;

    public GameObject watchAdButtonPrefab;
    GameObject watchAdButton;

    public GameObject tutorialButton;
    public GameObject cameraButton;
    public Button speedUpButton;

    public GameObject tipButton;
    /// <summary>
    /// Level numbers that have a tip; the matching index also selects tipPanelPrefabs, showTips and
    /// Item.tiparray, so these must line up.
    /// </summary>
    public int[] tipLevelNumbers;
    public GameObject[] tipPanelPrefabs;
    GameObject tipPanel;
    int currentTip;

    // Use this for initialization
    void Start () {
        // Keeps the screen from dimming during play.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        gameMusic = GetComponent<AudioSource>();
        globalFunctions = GameObject.FindGameObjectWithTag("GlobalFunctions").GetComponent<GlobalFunctions>().InitializeGlobalFunctionsObject(mainCanvas, goldText, null);
        globalFunctions.SetGoldText(0);
        tutorialButton.GetComponentInChildren<Text>().text = Item.tutorial;
        RunOnStart();
    }

    /// <summary>
    /// Resets the level to its starting state; Start, restart and next level all use it without
    /// reloading the scene, so every value a run changes must be set again here.
    /// </summary>
    void RunOnStart() {

        globalFunctions.CheckAndLoadAds();
        tipButton.SetActive(false);
        // Without this, a restart within a second of PreGameOver would still open the lose panel
        // from its pending Invoke.
        CancelInvoke("InstantiateLosePanel");
        gameLose = false;
        gameWin = false;
        gameRun = false;
        helicopterActivator.InstantiateHelicopter();

        // The tutorial button appears only on level 0; language index 10 gets a larger, moved
        // button.
        if ( SerializationData.currentData.currentLevel == 0 ) {
            if ( SerializationData.currentData.language == 10 ) {
                tutorialButton.GetComponent<RectTransform>().sizeDelta = new Vector2(220, 60);
                tutorialButton.GetComponent<RectTransform>().anchoredPosition = new Vector2(390, -60);
            }
            tutorialButton.SetActive(true);
        }
        else {
            tutorialButton.SetActive(false);
        }

        itemsManager.SetItems();

        // Subtracting 0.1 keeps the truncated value below the array length: with 3 clips the range
        // 0 to 2.9 gives 0, 1 or 2.
        soundNumber = (int)Random.Range(0f, musicClips.Length - 0.1f);
        gameMusic.clip = musicClips[soundNumber];
        gameMusic.Play();

        star3 = true;
        star2 = true;
        timer = itemsManager.levelTime[SerializationData.currentData.currentLevel];
        timeCounter.enabled = true;
        SetTimerText();
        // Places the three stars at x = -90, -60 and -30.
        for ( int i = 0; i < 3; i++ ) {
            timeStars[i].rectTransform.anchoredPosition = new Vector2( i * 30 - 90, -103);
            timeStars[i].enabled = true;
        }

        // Counts levels started; the result panels show an interstitial once it passes 2, and
        // ExitButton whenever it is non-zero.
        SerializationData.currentData.adCounter++;
        speedUpButton.gameObject.SetActive(false);
        cameraButton.SetActive(true);

        // VehicleManager.RunOnStart reads HelicopterActivator's currentHelicopter, so
        // InstantiateHelicopter is called earlier in this method.
        vehicleManager.RunOnStart();
        cameraController.RunOnStart();
        parallaxScroll.RunOnStart();

        // Takes the first entry matching the level; the tip opens by itself only while its
        // showTips flag is false, and the tip button stays available to reopen it.
        for ( int i = 0; i < tipLevelNumbers.Length; i++ ) {
            if ( tipLevelNumbers[i] == SerializationData.currentData.currentLevel ) {
                currentTip = i;
                if ( !SerializationData.currentData.showTips[i] ) {
                    InstantiateTipPanel();
                }
                tipButton.SetActive(true);
                break;
            }
        }
    }
	
	// Update is called once per frame
	void Update () {

        // When a clip ends, picks a random different clip; with a single clip the loop is skipped
        // so it cannot spin forever.
        if ( !gameMusic.isPlaying ) {
            int tempSoundNumber = soundNumber;
            while ( tempSoundNumber == soundNumber && musicClips.Length > 1 ) {
                tempSoundNumber = (int)Random.Range(0f, musicClips.Length - 0.1f);
            }
            soundNumber = tempSoundNumber;
            gameMusic.PlayOneShot(musicClips[soundNumber]);
        }

        // Ticking stops once the two-star window has also run out (star2 false) or the run ends.
        if ( gameRun && star2 ) {
            timer -= Time.deltaTime;
            SetTimerText();
        }

        // Escape closes the topmost overlay in this priority order and opens the pause panel only
        // when none is open; it does nothing after a win or loss.
        if ( Input.GetKeyDown(KeyCode.Escape) && !gameWin && !gameLose ) {
            if ( tutorialManager.tutorialPanel != null ) {
                tutorialManager.TutorialNoButton();
            }
            else if ( tutorialManager.tutorialEndPanel != null ) {
                tutorialManager.DestroyTutorialEndPanel();
            }
            else if ( tipPanel != null ) {
                DestroyTipPanel();
            }
            else if( globalFunctions.optionsPanel != null ) {
                globalFunctions.DestroyOptionsPanel();
            }
            else if( pausePanel != null ) {
                DestroyPausePanel();
            }
            else if( pausePanel == null ) {
                InstantiatePausePanel();
            }
        }
    }

    /// <summary>
    /// Formats timer as minutes:seconds:hundredths and handles window expiry; for timer = 65 it
    /// gives minutes 1, seconds 5, hundredths 6500 - 500 - 6000 = 0, shown as 1:05:00.
    /// </summary>
    void SetTimerText() {

        minutes = (int)( timer / 60 );
        seconds = (int)( timer % 60 );
        hoasecond = (int)(timer / .01f) - seconds * 100 - 6000 * minutes;
        // Pads to two digits, so 7 hundredths shows as 07.
        if (hoasecond < 10) {
            shoasecond = "0" + hoasecond.ToString();
        }
        else {
            shoasecond = hoasecond.ToString();
        }

        if (seconds < 10) {
            sseconds = "0" + seconds.ToString();
        }
        else {
            sseconds = seconds.ToString();
        }
       
        timeCounter.text = minutes.ToString() + ":" + sseconds + ":" + shoasecond;

        // When the three-star window ends, the timer refills to a quarter of levelTime (60 s gives
        // 15 s more for two stars) and the two remaining stars shift right by 15 to stay centred;
        // when that window ends too, only the first star stays, at -60, and the display freezes at
        // 0:00:00 because Update stops ticking with star2 false.
        if( timer < 0 ) {
            if( star3) {
                star3 = false;
                timer = itemsManager.levelTime[SerializationData.currentData.currentLevel] * 0.25f;
                timeStars[2].enabled = false;
                timeStars[0].rectTransform.anchoredPosition = new Vector2(-75, -103);
                timeStars[1].rectTransform.anchoredPosition = new Vector2(-45, -103);
            }
            else if( star2 ) {
                star2 = false;
                timeStars[1].enabled = false;
                timeStars[0].rectTransform.anchoredPosition = new Vector2(-60, -103);
                timeCounter.text = "0:00:00";
            }
        }
    }

    /// <summary>
    /// Buttons and texts are taken by index in the prefab's hierarchy order (buttons resume,
    /// restart, options, exit; texts title and four labels), so reordering children in
    /// pausePanelPrefab rebinds them. ShowBanner here is matched by HideBanner in
    /// DestroyPausePanel.
    /// </summary>
    public void InstantiatePausePanel() {

        globalFunctions.PlayButtonSound(ButtonSounds.general);
        pausePanel = Instantiate(pausePanelPrefab, mainCanvas);
        pausePanel.GetComponentsInChildren<Button>()[0].onClick.AddListener(DestroyPausePanel);
        pausePanel.GetComponentsInChildren<Button>()[1].onClick.AddListener(RestartButton);
        pausePanel.GetComponentsInChildren<Button>()[2].onClick.AddListener(OptionsButton);
        pausePanel.GetComponentsInChildren<Button>()[3].onClick.AddListener(ExitButton);
        pausePanel.GetComponentsInChildren<Text>()[0].text = Item.pause;
        pausePanel.GetComponentsInChildren<Text>()[1].text = Item.resume;
        pausePanel.GetComponentsInChildren<Text>()[2].text = Item.restart;
        pausePanel.GetComponentsInChildren<Text>()[3].text = Item.options;
        pausePanel.GetComponentsInChildren<Text>()[4].text = Item.exit;
        globalFunctions.ShowBanner();
    }

    /// <summary>
    /// Does nothing when no pause panel exists, so the restart and exit paths call it
    /// unconditionally.
    /// </summary>
    void DestroyPausePanel() {

        if ( pausePanel != null ) {
            globalFunctions.PlayButtonSound(ButtonSounds.general);
            globalFunctions.HideBanner();
            Destroy(pausePanel);
        }
    }

    /// <summary>
    /// Called by VehicleManager.VehicleGo on the first helicopter contact; it starts the timer,
    /// hides the pre-start buttons, and in floating camera mode calls ChangeMainObject.
    /// </summary>
    public void LevelStart() {
        gameRun = true;
        tutorialButton.SetActive(false);
        cameraButton.SetActive(false);
        if( cameraController.floatingCameraMode ) {
            cameraController.ChangeMainObject();
        }
    }

    /// <summary>
    /// Shows the short loading overlay, removes whichever pause or result panel is open and
    /// rebuilds the level in place.
    /// </summary>
    void RestartButton() {

        tutorialManager.TutorialReset();
        InstantiateLoadingPanel();
        DestroyPausePanel();
        DestroyLosePanel();
        DestroyWinPanel();
        RunOnStart();
    }

    /// <summary>
    /// Saves before leaving; currentLevel is set to -1 before LoadingScene replaces this scene.
    /// </summary>
    void ExitButton() {

        Serializer.SaveData();
        tutorialManager.TutorialReset();
        globalFunctions.StopGoldAnimation();
        DestroyPausePanel();
        DestroyLosePanel();
        DestroyWinPanel();
        if ( SerializationData.currentData.adCounter != 0) {
            globalFunctions.ShowInterstitial();
        }
        SerializationData.currentData.currentLevel = -1;
        SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);
    }

    /// <summary>
    /// Advances the level and wraps after 99, so level 99 leads to level 0, then rebuilds in place
    /// like RestartButton.
    /// </summary>
    void NextLevelButton() {

        tutorialManager.TutorialReset();
        InstantiateLoadingPanel();
        SerializationData.currentData.currentLevel++;
        if( SerializationData.currentData.currentLevel > 99) {
            SerializationData.currentData.currentLevel = 0;
        }
        DestroyWinPanel();
        RunOnStart();
    }

    void OptionsButton() {
        globalFunctions.InstantiateOptionsPanel();
    }

    /// <summary>
    /// Forwards to VehicleManager.ExplodeVehicle.
    /// </summary>
    public void ExplodeVehicleEnd() {
        vehicleManager.ExplodeVehicle();
    }

    /// <summary>
    /// Starts a loss: blocks steering, stops the vehicle and opens the lose panel one second later,
    /// an Invoke that RunOnStart cancels. Ignored once the run is won or lost, so repeated crash
    /// calls open one panel.
    /// </summary>
    public void PreGameOver() {
        if ( !gameWin && !gameLose ) {
            gameLose = true;
            helicopterActivator.blockSteer = true;
            vehicleManager.VehicleStop();
            Invoke("InstantiateLosePanel", 1);
        }
    }

    /// <summary>
    /// Closes options, pause and tip overlays first. Buttons are restart then exit; when a rewarded
    /// ad is loaded, a watch-ad button goes under the panel's third RectTransform and the second is
    /// enlarged to 450 by 480.
    /// </summary>
    public void InstantiateLosePanel() {

        DestroyPanels();
        losePanel = Instantiate(losePanelPrefab, mainCanvas);
        losePanel.GetComponentsInChildren<Button>()[0].onClick.AddListener(RestartButton);
        losePanel.GetComponentsInChildren<Button>()[1].onClick.AddListener(ExitButton);
        globalFunctions.ShowBanner();
        losePanel.GetComponentsInChildren<Text>()[0].text = Item.losetitle;
        losePanel.GetComponentsInChildren<Text>()[1].text = Item.restart;
        losePanel.GetComponentsInChildren<Text>()[2].text = Item.exit;

        if ( globalFunctions.RewardedLoaded() ) {
            watchAdButton = Instantiate( watchAdButtonPrefab, losePanel.GetComponentsInChildren<RectTransform>()[2]);
            watchAdButton.GetComponent<Button>().onClick.AddListener(globalFunctions.ShowRewarded);
            losePanel.GetComponentsInChildren<RectTransform>()[1].sizeDelta = new Vector2(450, 480);
        }
        if ( SerializationData.currentData.adCounter > 2) {
            globalFunctions.ShowInterstitial();
        }

        // Ends timing; the counter stays hidden until RunOnStart enables it.
        gameRun = false;
        timeCounter.enabled = false;
    }

    void DestroyLosePanel() {

        if ( losePanel != null ) {
            globalFunctions.PlayButtonSound(ButtonSounds.general);
            globalFunctions.HideBanner();
            Destroy(losePanel);
        }
    }
    /// <summary>
    /// Guarded like PreGameOver, so a second win trigger or a win after a loss is ignored.
    /// </summary>
    public void InstantiateWinPanel() {

        if ( !gameWin && !gameLose ) {
            DestroyPanels();
            helicopterActivator.blockSteer = true;
            vehicleManager.VehicleStop();
            gameWin = true;
            globalFunctions.ShowBanner();
            if (SerializationData.currentData.adCounter > 2 ) {
                globalFunctions.ShowInterstitial();
            }

            gameRun = false;
            timeCounter.enabled = false;

            // Star count follows the flags SetTimerText clears: 3 within the first window, 2
            // within the quarter-length second window, otherwise 1.
            int levelStarCount = 1;
            if ( star3 ) {
                levelStarCount = 3;
            }
            else if ( star2) {
                levelStarCount = 2;
            }
            StartCoroutine("WinStarsAnimation", levelStarCount);

            // Gold is baseGold plus a time bonus; with baseGold 100, levelTime 60 and 20 s left
            // for three stars it is 100 + (int)(200 + 75) = 375, with 10 s left in the two-star
            // window 100 + 50 = 150, and one star adds nothing.
            int levelGold = itemsManager.baseGold[SerializationData.currentData.currentLevel];
            if ( star3 ) {
                levelGold += (int)(timer * 10 + itemsManager.levelTime[SerializationData.currentData.currentLevel] * 1.25f);
            }
            else if ( star2) {
                levelGold += (int)(timer * 5);
            }

            winPanel = Instantiate(winPanelPrefab, mainCanvas);
            winPanel.GetComponentsInChildren<Text>()[1].text = levelGold.ToString();
            winPanel.GetComponentsInChildren<Button>()[0].onClick.AddListener(ExitButton);
            winPanel.GetComponentsInChildren<Button>()[1].onClick.AddListener(RestartButton);
            winPanel.GetComponentsInChildren<Button>()[2].onClick.AddListener(NextLevelButton);
            winPanel.GetComponentsInChildren<Text>()[0].text = Item.wintitle;
            winPanel.GetComponentsInChildren<Text>()[2].text = Item.exit;
            winPanel.GetComponentsInChildren<Text>()[3].text = Item.restart;
            winPanel.GetComponentsInChildren<Text>()[4].text = Item.nextlevel;

            // Keeps only the best result; a worse replay leaves the saved star count.
            if ( levelStarCount > SerializationData.currentData.levels[SerializationData.currentData.currentLevel]) {
                SerializationData.currentData.levels[SerializationData.currentData.currentLevel] = levelStarCount;
            }
            globalFunctions.SetGoldText(levelGold);
        }
    }

    /// <summary>
    /// Waits 1.1 s, then adds a star every 0.4 s; i steps by 2, so stars go under the
    /// RectTransforms at indices 5, 7 and 9, index 0 being the panel itself. Started by name so
    /// DestroyWinPanel can stop it.
    /// </summary>
    IEnumerator WinStarsAnimation(int starsCount) {
        yield return new WaitForSeconds(1.1f);
        for (int i = 0; i < starsCount*2; i += 2) {
            yield return new WaitForSeconds(0.4f);
            Instantiate(winStarPrefab, winPanel.GetComponentsInChildren<RectTransform>()[i + 5]);
            globalFunctions.PlayButtonSound(ButtonSounds.noSound);
        }
    }

    void DestroyWinPanel() {
        if ( winPanel != null ) {
            StopCoroutine("WinStarsAnimation");
            globalFunctions.PlayButtonSound(ButtonSounds.general);
            globalFunctions.HideBanner();
            Destroy(winPanel);
        }
    }

    /// <summary>
    /// Closes every overlay that may be open when a result panel appears.
    /// </summary>
    void DestroyPanels() {
        globalFunctions.DestroyOptionsPanel();
        DestroyPausePanel();
        DestroyTipPanel();
    }

    /// <summary>
    /// The automatic first showing only marks the tip as seen; later openings from the tip button
    /// play the click sound. The first Button closes the panel, and tip 0's prefab has a second
    /// button for the tutorial video.
    /// </summary>
    public void InstantiateTipPanel() {

        if ( !SerializationData.currentData.showTips[currentTip]) {
            SerializationData.currentData.showTips[currentTip] = true;
        }
        else
        {
            globalFunctions.PlayButtonSound(ButtonSounds.general);
        }

        tipPanel = Instantiate(tipPanelPrefabs[currentTip], mainCanvas);
        tipPanel.GetComponentInChildren<Button>().onClick.AddListener(DestroyTipPanel);
        if( currentTip == 0 ) {           
            tipPanel.GetComponentsInChildren<Button>()[1].onClick.AddListener(TutorialVideoButton);
        }
        tipPanel.GetComponentInChildren<Text>().text = Item.tiparray[currentTip];
        globalFunctions.ShowBanner();
    }

    void DestroyTipPanel() {
        if ( tipPanel != null ) {
            globalFunctions.HideBanner();
            globalFunctions.PlayButtonSound(ButtonSounds.general);
            Destroy(tipPanel);
        }
    }

    /// <summary>
    /// Opens the tutorial video through Application.OpenURL.
    /// </summary>
    void TutorialVideoButton() {
        Application.OpenURL("https://www.youtube.com/watch?v=VIDEO_ID&feature=youtu.be");
    }

    /// <summary>
    /// Brief overlay covering the in-place rebuild, destroyed by itself after 0.2 s.
    /// </summary>
    void InstantiateLoadingPanel() {
        loadingPanel = Instantiate(loadingPanelPrefab, mainCanvas);
        loadingPanel.GetComponentInChildren<Text>().text = Item.loading;
        Destroy(loadingPanel, 0.2f);
    }

    /// <summary>
    /// Passes a numeric sound id to GlobalFunctions.PlayButtonSound.
    /// </summary>
    public void PlayShortSound(int number) {
        globalFunctions.PlayButtonSound(number);
    }
}
