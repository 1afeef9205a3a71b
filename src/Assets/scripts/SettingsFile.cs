/*
 * A lazily created singleton that holds the settings in memory. CheckGameFile must run before any
 * GetValue or SetValue, because it fills the defaults and merges the file, or writes the file when
 * none exists. GetValue converts a stored string back to the asked type, and SetValue writes every
 * setting through to the file at once.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

// the game's settings: a text file of key=value lines
public class SettingsFile
{
    public const string KEY_INFLines = "InfLines";
    public const string KEY_DesignPro = "DesignPro";

    private static SettingsFile m_instance;

    private string fileName;
    private Dictionary<string, string> values;

    private SettingsFile()
    {
        fileName = Application.persistentDataPath + "/settings.txt";
    }

    public static SettingsFile GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new SettingsFile();
        }
        return m_instance;
    }

    public void CheckGameFile()//Creates the file
    {
        values = new Dictionary<string, string>();
        // The defaults are stored as the text "False", so GetValue<bool> works even when the file
        // lacks these keys.
        values[KEY_INFLines] = false.ToString();
        values[KEY_DesignPro] = false.ToString();
        if (File.Exists(fileName))
        {
            foreach (string line in File.ReadAllLines(fileName))
            {
                int eq = line.IndexOf('=');
                // Lines without "=", or with nothing before it, are skipped. The value keeps
                // everything after the first "=", so "a=b=c" stores "b=c" under a. For a repeated
                // key, the last line wins.
                if (eq > 0)
                {
                    values[line.Substring(0, eq)] = line.Substring(eq + 1);
                }
            }
        }
        else
        {
            SaveGameFile();
        }
    }

    public T GetValue<T>(string key)
    {
        // A key never set throws KeyNotFoundException.
        return (T)Convert.ChangeType(values[key], typeof(T), CultureInfo.InvariantCulture);
    }

    public void SetValue<T>(string key, T value)
    {
        // true is stored as "True", which ChangeType turns back into a bool.
        values[key] = Convert.ToString(value, CultureInfo.InvariantCulture);
        SaveGameFile();
    }

    private void SaveGameFile()
    {
        List<string> lines = new List<string>();
        foreach (KeyValuePair<string, string> kv in values)
        {
            lines.Add(kv.Key + "=" + kv.Value);
        }
        File.WriteAllLines(fileName, lines);
    }
}
