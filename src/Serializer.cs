using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

/// <summary>
/// Writes and reads SerializationData.currentData as one binary unit in serialDat.gd, the file that
/// LaunchManager checks for.
/// </summary>
public static class Serializer
{
    static string FilePath()
    {
        return Application.persistentDataPath + "/serialDat.gd";
    }

    public static void SaveData()
    {
        BinaryFormatter formatter = new BinaryFormatter();
        using (FileStream file = File.Create(FilePath()))
        {
            formatter.Serialize(file, SerializationData.currentData);
        }
    }

    /// <summary>
    /// Does nothing without a file, so LaunchManager makes a fresh save first in that case.
    /// </summary>
    public static void LoadData()
    {
        if (File.Exists(FilePath()))
        {
            BinaryFormatter formatter = new BinaryFormatter();
            using (FileStream file = File.Open(FilePath(), FileMode.Open))
            {
                SerializationData.currentData = (SerializationData)formatter.Deserialize(file);
            }
        }
    }
}
