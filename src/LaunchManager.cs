using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LaunchManager : MonoBehaviour {

	public GlobalFunctions globalFunctions;
	
	// Use this for initialization
	void Start () {        

        if (!File.Exists(Application.persistentDataPath + "/serialDat.gd"))
        {
            SerializationData.currentData = new SerializationData();
        }
        Serializer.LoadData();

        if(PlayerPrefs.GetInt("GameStart")>0)
        {
            SerializationDataFromPlayerPrefs();
        }
        Time.timeScale = 1;
        if (SerializationData.currentData.gameStarts < 100)
        {
            SerializationData.currentData.gameStarts++;
        }

        EEACheck();
        StartCoroutine(LoadLevel());
    }

    void SerializationDataFromPlayerPrefs()
    {
        SerializationData.currentData.gameStarts = PlayerPrefs.GetInt("GameStart");

        for (int i=0; i<12; i++)
        {
            if (PlayerPrefs.GetInt("ActiveHelicopter" + i) == 1)
                SerializationData.currentData.helicoptersUnlocked[i] = true;
            else
                SerializationData.currentData.helicoptersUnlocked[i] = false;
        }

        SerializationData.currentData.currentLevel = PlayerPrefs.GetInt("UnlockedLvl") - 1;
        SerializationData.currentData.lastDay1 = PlayerPrefs.GetInt("LastDay1");
        SerializationData.currentData.lastDay2 = PlayerPrefs.GetInt("LastDay2");
        SerializationData.currentData.language = PlayerPrefs.GetInt("Language");
        SerializationData.currentData.soundsOnOff = PlayerPrefs.GetInt("SoundOnOff");
        SerializationData.currentData.musicOnOff = PlayerPrefs.GetInt("MusicOnOff");
        SerializationData.currentData.gold = PlayerPrefs.GetInt("Gold");
        for (int i = 0; i < 100; i++)
        {
            SerializationData.currentData.levels[i] = PlayerPrefs.GetInt("Level" + (i + 1));
        }
        SerializationData.currentData.currentHelicopter = PlayerPrefs.GetInt("ActualHelicopter");

        if (PlayerPrefs.GetInt("FacebookLike") == 0)
            SerializationData.currentData.facebook = false;
        else
            SerializationData.currentData.facebook = true;

        if (PlayerPrefs.GetInt("Tutorial") == 0)
            SerializationData.currentData.tutorial = false;
        else
            SerializationData.currentData.tutorial = true;

        for (int i = 0; i < 12; i++)
        {
            for (int j = 1; j < i / 3 + 4; j++)
            {
                SerializationData.currentData.helicopterParts[i, j - 1] = PlayerPrefs.GetInt("Helicopter" + i + "Part" + j);
            }

        }

        PlayerPrefs.DeleteAll();

    }
    
    void EEACheck()
    {
        //Sprawdza czy urzadzenie jest w UE
        if (SerializationData.currentData.statusEEA == 0)
        {
#if (UNITY_ANDROID && !UNITY_EDITOR)
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");

            AndroidJavaObject cls_UnityPlayer = new AndroidJavaObject("com.fenrinex.cookieslibrary.CookiesHelper");

            int loadType = cls_UnityPlayer.CallStatic<int>("isEEA", currentActivity);

            SerializationData.currentData.statusEEA = loadType;
#endif
        }

        if (SerializationData.currentData.statusEEA == 1 || SerializationData.currentData.statusEEA == 3)
        {
            globalFunctions.LoadAds(0);
        }
        else if (SerializationData.currentData.statusEEA == 4)
        {
            globalFunctions.LoadAds(1);
        }
    }

    System.Collections.IEnumerator LoadLevel()
    {
        yield return new WaitForSeconds(2.5f);

        AsyncOperation async = SceneManager.LoadSceneAsync("MenuScene");

        while (!async.isDone)
        {
            yield return null;
        }
    }
	

}
