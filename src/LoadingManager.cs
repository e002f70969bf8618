/*
 * Shows the localized loading label and spins an image while loading the menu scene, when the
 * saved current level is negative, or the game scene otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

public class LoadingManager : MonoBehaviour {

    public Text loadingText;
    public Image loadingImage;

	// Use this for initialization
	void Start () {
        loadingText.text = Item.loading;
        StartCoroutine("LoadScene");
    }

    IEnumerator LoadScene()
    {
        AsyncOperation async;

        if (SerializationData.currentData.currentLevel < 0)
            async = SceneManager.LoadSceneAsync("MenuScene");
        else
            async = SceneManager.LoadSceneAsync("GameScene");

        while (!async.isDone)  
        {
            // Progress is divided by 0.9 because async loading reports at most 0.9 before
            // activation; at 0.45 the image turns 10 degrees that frame.
            loadingImage.rectTransform.rotation = Quaternion.Euler(0, 0, loadingImage.rectTransform.rotation.eulerAngles.z - Mathf.Clamp01(async.progress / 0.9f) * 20);
            yield return null;
        }
        
    }

}
