/*
 * Persists the last daily-bonus date as three raw 32-bit integers in a file under Unity's
 * persistent data path, behind a lazily created singleton. CheckGameFile must be called before
 * SaveObj is used; it loads the file or seeds it with today's local date.
 */
using System;
using System.IO;
using UnityEngine;

[Serializable]
public class DateSaveObject {

    public int day;
    public int month;
    public int year;

    public DateSaveObject(int pday, int pmonth, int pyear)
    {
        day = pday;
        month = pmonth;
        year = pyear;
    }

}

public class DateSaveFile
{

    #region Singleton
    private static DateSaveFile m_instance;

    private DateSaveFile()
    {
        fileName = Application.persistentDataPath + "/dailybonus.pen";
    }

    public static DateSaveFile GetInstance()
    {

        if (m_instance == null)
        {
            m_instance = new DateSaveFile();
        }
        return m_instance;
    }
    #endregion


    private string fileName;

    public DateSaveObject SaveObj;

    public void CheckGameFile()
    {

        if (IsFileExists())
        {
            SaveObj = ReadObj();
        }
        else
        {
            // Writing at once makes this seed date, not a later launch date, the one the next run
            // compares against.
            SaveObj = new DateSaveObject(DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year); 
            SaveGameFile();
        }
    }

    public void SaveGameFile()
    {

        FileStream fs;
        if (File.Exists(fileName))
        {
            fs = File.OpenWrite(fileName);
        }
        else
        {
            fs = File.Create(fileName);
        }
        BinaryWriter bw = new BinaryWriter(fs);
        // The day, month, year order must match the ReadInt32 order in ReadObj.
        bw.Write(SaveObj.day);
        bw.Write(SaveObj.month);
        bw.Write(SaveObj.year);
        bw.Close();

    }

    public void DeleteFile()
    {
        if (File.Exists(fileName))
        {
            File.Delete(fileName);
        }
    }

    private DateSaveObject ReadObj()
    {
        FileStream fs = File.OpenRead(fileName);
        // Three Int32 values take exactly 12 bytes; any other length is treated as unreadable, and
        // today's date is returned without rewriting the file.
        if (fs.Length != 12)
        {
            fs.Close();
            return new DateSaveObject(DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year);
        }
        BinaryReader br = new BinaryReader(fs);
        DateSaveObject obj = new DateSaveObject(br.ReadInt32(), br.ReadInt32(), br.ReadInt32());
        br.Close();

        return obj;
    }

    private bool IsFileExists()
    {
        return File.Exists(fileName);
    }
}
