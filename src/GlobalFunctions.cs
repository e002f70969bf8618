using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

/// <summary>
/// One object, tagged GlobalFunctions, made in the launch scene and kept through every scene load:
/// the gold counter, button sounds, the options panel and the ads. Each scene hands it its canvas
/// and gold text through InitializeGlobalFunctionsObject.
/// </summary>
public class GlobalFunctions : MonoBehaviour
{
    public AudioClip[] buttonClips;
    AudioSource buttonSound;

    RectTransform mainCanvas;
    Text goldText;
    int shownGold;
    float goldAnimationTime = 1f;

    public GameObject optionsPanelPrefab;
    [HideInInspector]
    public GameObject optionsPanel;

    // -1 until LoadAds chooses the kind: 0 personalised, 1 non-personalised.
    int adsType = -1;
    BannerView bannerView;
    InterstitialAd interstitial;
    RewardedAd rewarded;

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
        buttonSound = GetComponent<AudioSource>();
    }

    /// <summary>
    /// The third object is not needed by these members; callers may pass null.
    /// </summary>
    public GlobalFunctions InitializeGlobalFunctionsObject(RectTransform canvas, Text gold, Object sceneObject)
    {
        mainCanvas = canvas;
        goldText = gold;
        return this;
    }

    /// <summary>
    /// Adds gold to the save and counts the shown figure up to the new total; 0 just shows it.
    /// </summary>
    public void SetGoldText(int gold)
    {
        SerializationData.currentData.gold += gold;
        if (gold == 0)
        {
            StopGoldAnimation();
        }
        else
        {
            StopCoroutine("GoldAnimation");
            StartCoroutine("GoldAnimation");
        }
    }

    IEnumerator GoldAnimation()
    {
        int startGold = shownGold;
        float time = 0;
        while (shownGold < SerializationData.currentData.gold)
        {
            time += Time.deltaTime;
            shownGold = startGold + (int)((SerializationData.currentData.gold - startGold) * Mathf.Clamp01(time / goldAnimationTime));
            goldText.text = shownGold.ToString();
            yield return null;
        }
    }

    public void StopGoldAnimation()
    {
        StopCoroutine("GoldAnimation");
        shownGold = SerializationData.currentData.gold;
        goldText.text = shownGold.ToString();
    }

    public void PlayButtonSound(ButtonSounds sound)
    {
        PlayButtonSound((int)sound);
    }

    /// <summary>
    /// soundsOnOff 0 means sounds are on.
    /// </summary>
    public void PlayButtonSound(int number)
    {
        if (SerializationData.currentData.soundsOnOff == 0)
        {
            buttonSound.PlayOneShot(buttonClips[number]);
        }
    }

    public void InstantiateOptionsPanel()
    {
        PlayButtonSound(ButtonSounds.general);
        // Button 0 is the sounds switch and button 1 closes; text 0 is the title, texts 1 and 2
        // the button labels.
        optionsPanel = Instantiate(optionsPanelPrefab, mainCanvas);
        optionsPanel.GetComponentsInChildren<Button>()[0].onClick.AddListener(SoundsButton);
        optionsPanel.GetComponentsInChildren<Button>()[1].onClick.AddListener(DestroyOptionsPanel);
        optionsPanel.GetComponentsInChildren<Text>()[0].text = Item.options;
        optionsPanel.GetComponentsInChildren<Text>()[1].text = Item.sounds;
        optionsPanel.GetComponentsInChildren<Text>()[2].text = Item.back;
    }

    void SoundsButton()
    {
        if (SerializationData.currentData.soundsOnOff == 0)
        {
            SerializationData.currentData.soundsOnOff = 1;
        }
        else
        {
            SerializationData.currentData.soundsOnOff = 0;
            PlayButtonSound(ButtonSounds.general);
        }
    }

    public void DestroyOptionsPanel()
    {
        if (optionsPanel != null)
        {
            PlayButtonSound(ButtonSounds.general);
            Destroy(optionsPanel);
        }
    }

    public void LoadAds(int type)
    {
        adsType = type;
        bannerView = new BannerView();
        interstitial = new InterstitialAd();
        rewarded = new RewardedAd();
        CheckAndLoadAds();
    }

    /// <summary>
    /// Loads again whatever is not loaded; nothing before LoadAds has chosen the kind.
    /// </summary>
    public void CheckAndLoadAds()
    {
        if (adsType < 0)
        {
            return;
        }
        AdRequest request = new AdRequest(adsType == 1);
        if (!bannerView.IsLoaded())
        {
            bannerView.LoadAd(request);
        }
        if (!interstitial.IsLoaded())
        {
            interstitial.LoadAd(request);
        }
        if (!rewarded.IsLoaded())
        {
            rewarded.LoadAd(request);
        }
    }

    public void ShowBanner()
    {
        if (bannerView != null)
        {
            bannerView.Show();
        }
    }

    public void HideBanner()
    {
        if (bannerView != null)
        {
            bannerView.Hide();
        }
    }

    /// <summary>
    /// A shown interstitial starts adCounter again from 0, and the next one is loaded.
    /// </summary>
    public void ShowInterstitial()
    {
        if (interstitial != null && interstitial.IsLoaded())
        {
            interstitial.Show();
            SerializationData.currentData.adCounter = 0;
            CheckAndLoadAds();
        }
    }

    public bool RewardedLoaded()
    {
        return rewarded != null && rewarded.IsLoaded();
    }

    public void ShowRewarded()
    {
        if (RewardedLoaded())
        {
            rewarded.Show();
            CheckAndLoadAds();
        }
    }
}
