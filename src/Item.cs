/*
 * Holds localized interface text as static strings that any class reads directly. TutorialManager,
 * for example, fills its panels from tutorial, yes, no, tutorialdone and tutorialinfo. The class
 * has no methods, so each string stays null until something assigns it.
 */
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

/// <summary>
/// Every member is a public static field, so any script can read or overwrite a value, and one
/// shared copy exists per app domain.
/// </summary>
public static class Item
{
    /// <summary>
    /// An unassigned field is null; concatenation such as Item.tutorial + "?" then yields just "?".
    /// </summary>
    public static string active;
    public static string buy;
    public static string power;
    public static string specialability;
    public static string none;
    public static string heavyloads;
    public static string back;
    public static string helicoptersgarage;
    public static string startgame;
    public static string options;
    public static string checkalso;
    public static string moregames;
    public static string about;
    public static string exit;
    public static string boostyourgold;
    public static string watchads;
    public static string likeon;
    public static string music;
    public static string sounds;
    public static string buyheliquestion;
    public static string yes;
    public static string no;
    public static string nomoneyinfo;
    public static string gameprogress;
    public static string takegold;
    public static string day1;
    public static string day2;
    public static string day3;
    public static string rateinfo;
    public static string later;
    public static string never;
    public static string adssettings;
    public static string selectadstype;
    public static string adsinfo1;
    public static string adsinfo2;
    public static string adsinfo3;
    public static string personalizedads;
    public static string nonpersonalizedads;
    public static string noads;
    public static string eeaquestion;
    public static string eeainfo;
    public static string moreinfo;
    public static string done;
    public static string select;
    public static string loading;
    public static string ok;
    public static string pause;
    public static string resume;
    public static string restart;
    public static string wintitle;
    public static string nextlevel;
    public static string losetitle;
    public static string tutorial;
    public static string tutorialdone;
    public static string tutorialinfo;
    public static string language;
    public static string tryagain;
    /// <summary>
    /// Sized 18 to match SerializationData.showTips, one text per tip index 0 to 17.
    /// </summary>
    public static string[] tiparray = new string[18];
}
