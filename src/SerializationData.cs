/*
 * Holds the player's saved state, with defaults set by the constructor and one shared instance in
 * the static currentData. Other scripts read and change that instance directly. TutorialManager
 * checks tutorial and currentLevel to decide whether to offer the tutorial, and checks language to
 * resize its end panel. The class is marked Serializable and the file imports BinaryFormatter, so
 * instance fields are laid out to be written as one object graph.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

/// <summary>
/// Serializable lets a BinaryFormatter write every instance field, including the arrays.
/// </summary>
[Serializable]
public class SerializationData
{
    /// <summary>
    /// Static fields are not part of an instance's serialized data, so this reference is never
    /// saved with the object and must be set after loading or constructing one.
    /// </summary>
    public static SerializationData currentData;

    public int gameStarts;

    public int currentLevel;

    public int lastDay1;

    public int lastDay2;

    public int language;

    public int soundsOnOff;

    public int musicOnOff;

    public float musicVolume;

    public float soundsVolume;

    public int adCounter;

    public int gold;

    public int currentHelicopter;

    public int statusEEA;

    public bool rateRemind;

    public bool rateRemindOn;

    public bool facebook;

    public bool tutorial;

    public bool cookies;

    /// <summary>
    /// Field initializers run before the constructor body, so these arrays already exist, filled
    /// with false or 0, when the constructor fills them.
    /// </summary>
    public bool[] helicoptersUnlocked = new bool[12];

    /// <summary>
    /// Rows are the 12 helicopters, in the order of the labelled blocks below. Columns are up to
    /// six part slots per helicopter, and any slot left unset stays 0.
    /// </summary>
    public int[,] helicopterParts = new int[12, 6];

    /// <summary>
    /// One entry per level, 100 in all, each starting at 0.
    /// </summary>
    public int[] levels = new int[100];

    public bool[] showTips = new bool[18];

    public SerializationData()
    {
        gameStarts = 0;

        // Only the first helicopter starts unlocked, so index 0 is a valid default for
        // currentHelicopter.
        helicoptersUnlocked[0] = true;
        for (int i = 1; i < 12; i++)
        {
            helicoptersUnlocked[i] = false;
        }

        currentLevel = 0;

        // Both day markers start at 500 rather than 0, and lastDay2 gets the same value.
        lastDay1 = 500;

        lastDay2 = 500;

        language = 0;

        soundsOnOff = 0;

        musicOnOff = 0;

        // Volumes are on a 0 to 100 style scale here, with 80.0f as the default.
        soundsVolume = 80.0f;

        musicVolume = 80.0f;

        adCounter = 0;

        gold = 0;
        for (int i = 0; i < 100; i++)
        {
            levels[i] = 0;
        }

        for (int i = 0; i < 18; i++)
        {
            showTips[i] = false;
        }

        currentHelicopter = 0;

        statusEEA = 0;

        // rateRemind starts true while rateRemindOn starts false, so the two flags begin in
        // opposite states.
        rateRemind = true;

        rateRemindOn = false;

        facebook = false;

        tutorial = false;

        // HELICOPTER PARTS SETTINGS

        //AH-1
        helicopterParts[0, 0] = 15; //AIRFRAME
        // Helicopter 0 sets only slots 0 to 2, so helicopterParts[0,3] to [0,5] remain 0.
        helicopterParts[0, 1] = 5; //BLADE
        helicopterParts[0, 2] = 3; //AUTOPILOT

        //UH-60
        helicopterParts[1, 0] = 1; //AIRFRAME
        helicopterParts[1, 1] = 15; //BLADE
        helicopterParts[1, 2] = 3; //AUTOPILOT

        //CH-53
        helicopterParts[2, 0] = 7; //AIRFRAME
        helicopterParts[2, 1] = 8; //BLADE
        helicopterParts[2, 2] = 3; //AUTOPILOT

        //EH-101
        helicopterParts[3, 0] = 13; //AIRFRAME
        helicopterParts[3, 1] = 11; //BLADE
        helicopterParts[3, 2] = 10; //AUTOPILOT
        // From this row on, slot 3 is filled too, which gives four used slots for helicopters 3 to
        // 5.
        helicopterParts[3, 3] = 3; //ENGINES

        //BO-105
        helicopterParts[4, 0] = 8; //AIRFRAME
        helicopterParts[4, 1] = 8; //BLADE
        helicopterParts[4, 2] = 2; //AUTOPILOT
        helicopterParts[4, 3] = 3; //ENGINES

        //EC-135
        helicopterParts[5, 0] = 14; //AIRFRAME
        helicopterParts[5, 1] = 14; //BLADE
        helicopterParts[5, 2] = 17; //AUTOPILOT
        helicopterParts[5, 3] = 3; //ENGINES

        //EC-145
        helicopterParts[6, 0] = 12; //AIRFRAME
        helicopterParts[6, 1] = 12; //BLADE
        helicopterParts[6, 2] = 17; //AUTOPILOT
        helicopterParts[6, 3] = 12; //TAIL
        // Rows 6 to 8 fill slots 0 to 4 and leave slot 5 at 0.
        helicopterParts[6, 4] = 3; //ENGINES

        //AW-101
        helicopterParts[7, 0] = 2; //AIRFRAME
        helicopterParts[7, 1] = 3; //BLADE
        helicopterParts[7, 2] = 8; //AUTOPILOT
        helicopterParts[7, 3] = 11; //TAIL
        helicopterParts[7, 4] = 3; //ENGINES

        //AW-159
        helicopterParts[8, 0] = 12; //AIRFRAME
        helicopterParts[8, 1] = 5; //BLADE
        helicopterParts[8, 2] = 14; //AUTOPILOT
        helicopterParts[8, 3] = 17; //TAIL
        helicopterParts[8, 4] = 3; //ENGINES

        //AW-139
        helicopterParts[9, 0] = 10; //AIRFRAME
        helicopterParts[9, 1] = 13; //BLADE
        helicopterParts[9, 2] = 17; //AUTOPILOT
        helicopterParts[9, 3] = 3; //TAIL
        helicopterParts[9, 4] = 14; //ENGINES
        // Rows 9 to 11 fill all six slots, and both slot 4 and slot 5 carry the ENGINES label.
        helicopterParts[9, 5] = 14; //ENGINES

        //AS-350
        helicopterParts[10, 0] = 13; //AIRFRAME
        helicopterParts[10, 1] = 8; //BLADE
        helicopterParts[10, 2] = 13; //AUTOPILOT
        helicopterParts[10, 3] = 6; //TAIL
        helicopterParts[10, 4] = 3; //ENGINES
        helicopterParts[10, 5] = 6; //ENGINES

        //MI-8
        helicopterParts[11, 0] = 8; //AIRFRAME
        helicopterParts[11, 1] = 7; //BLADE
        helicopterParts[11, 2] = 13; //AUTOPILOT
        helicopterParts[11, 3] = 17; //TAIL
        helicopterParts[11, 4] = 3; //ENGINES
        helicopterParts[11, 5] = 3; //ENGINES
    }
}
