/*
 * Holds user settings in a static current instance, loading four flags from a binary file in Awake
 * and writing them back in OnDestroy; battleMode is kept only in memory. The music and sound
 * toggles also mute AudioPlayer with the inverse value. cleanCache deletes the same file, so the
 * next load keeps the field values.
 */
using UnityEngine;
using System.IO;
using System;

public class Setting : MonoBehaviour
{
    public static Setting current;

    [Header("Write Into File")]
    public bool musicOn;
    public bool soundOn;
    public bool autoGps;
    public bool hideCatWorkerName;

    [Header("Only In Memory")]
    public bool battleMode;

    protected void Awake()
    {
        current = this;
        deserialize();
    }

    protected void OnDestroy()
    {
        serialize();
    }
    void Start()
    {

    }

    void Update()
    {

    }

    #region serialization between file

    /// <summary>
    /// Creates the cache folder when needed, so the FileStream in serialize can open the path.
    /// </summary>
    private string getFilePath()
    {
        string folder = Application.persistentDataPath + "/dataCache/";
        if (!Directory.Exists(folder))
        {
            Directory.CreateDirectory(folder);
        }
        string fileName = folder + "setting.dat";
        return fileName;
    }

    private void serialize()
    {
        // FileMode.Create truncates any existing file. Values are written in the same order
        // deserialize reads them, so both sequences must change together.
        FileStream stream = new FileStream(getFilePath(), FileMode.Create);
        BinaryWriter data = new BinaryWriter(stream);

        data.Write(musicOn);
        data.Write(soundOn);
        data.Write(autoGps);
        data.Write(hideCatWorkerName);

        stream.Close();
    }

    private void deserialize()
    {
        if (!File.Exists(getFilePath()))
        {
            return;
        }
        FileStream stream = new FileStream(getFilePath(), FileMode.Open);
        BinaryReader data = new BinaryReader(stream);

        // Each read falls back on its own, so a short file still loads what it holds: a one-byte
        // file sets musicOn, and the other three reads throw at end of stream and become true,
        // false and false.
        try
        { musicOn = data.ReadBoolean(); }
        catch (SystemException)
        { musicOn = true; }

        try
        { soundOn = data.ReadBoolean(); }
        catch (SystemException)
        { soundOn = true; }

        try
        { autoGps = data.ReadBoolean(); }
        catch (SystemException)
        { autoGps = false; }

        try
        { hideCatWorkerName = data.ReadBoolean(); }
        catch (SystemException)
        { hideCatWorkerName = false; }

        stream.Close();
    }

    #endregion

    public void toggleMusic(bool val)
    {
        musicOn = val;
        AudioPlayer.current.setMuteMusic(!musicOn);
    }

    public void toggleSound(bool val)
    {
        soundOn = val;
        AudioPlayer.current.setMuteSound(!soundOn);
    }

    public void toggleAutoGps(bool val)
    {
        autoGps = val;
    }

    public static void cleanCache()
    {
        string folder = Application.persistentDataPath + "/dataCache/";
        if (!Directory.Exists(folder))
        {
            return;
        }

        string fileName = string.Format("{0}setting.dat", folder);

        if (File.Exists(fileName))
        {
            File.Delete(fileName);
        }
    }

}
