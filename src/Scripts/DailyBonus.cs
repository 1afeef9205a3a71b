/*
 * At scene start, loads the last bonus date and then, unless the KEY_INFLines setting is true,
 * fetches the server's date and awards 25 lines per elapsed day, capped at ten days. After an
 * award it saves the line stock, stores the server date as the new bonus date, and shows a message
 * box that HandleOk hides.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DailyBonus : MonoBehaviour
{
    private const string serverPath = "http://services.example/LineMania/";
    
    // Use this for initialization
    void Start()
    {
        // This must run before ProcessDate reads SaveObj; on the first run it stores today's local
        // date, so no bonus is given that day.
        DateSaveFile.GetInstance().CheckGameFile();

        if (!SettingsFile.GetInstance().GetValue<bool>(SettingsFile.KEY_INFLines))
        {
            StartCoroutine(GetTime());
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    IEnumerator GetTime()
    {

        string url = serverPath + "gettime.php";

        WWW www = new WWW(url);
        yield return www;

        if (string.IsNullOrEmpty(www.error))
            ProcessDate(www.text);

    }

    private void ProcessDate(string date)
    {

        string[] datetime = date.Split(new string[]{"\n"}, System.StringSplitOptions.RemoveEmptyEntries);
        // The eighth non-empty line of the response is split on hyphens and read as day, month,
        // year.
        string[] datepart = datetime[7].Split(new string[]{"-"}, System.StringSplitOptions.RemoveEmptyEntries);
        int day = int.Parse(datepart[0]);
        int month = int.Parse(datepart[1]);
        int year = int.Parse(datepart[2]);

        int bonusDays = GetBonusDays(day, month, year, DateSaveFile.GetInstance().SaveObj.day, DateSaveFile.GetInstance().SaveObj.month, DateSaveFile.GetInstance().SaveObj.year);
        if (bonusDays > 0)
        {
            SaveFile.GetInstance().SaveObj.LineStock += 25 * bonusDays;
            SaveFile.GetInstance().SaveGameFile();

            DateSaveFile.GetInstance().SaveObj.day = day;
            DateSaveFile.GetInstance().SaveObj.month = month;
            DateSaveFile.GetInstance().SaveObj.year = year;
            DateSaveFile.GetInstance().SaveGameFile();

            MsgBox.Show("DailyBonusMsgBox");

        }
    }

    private int GetBonusDays(int day, int month, int year, int old_day, int old_month, int old_year)
    {

        int bonusDays = 0;

        System.DateTime date = new System.DateTime(year, month, day);
        System.DateTime old_date = new System.DateTime(old_year, old_month, old_day);

        System.TimeSpan daysCount = date.Subtract(old_date);
        // For example, a saved date three days before the server date gives 3, so 75 lines; twenty
        // days gives 10, so 250; a saved date on the same day or later gives 0.
        if (daysCount.Days >= 1)
        {
            bonusDays = daysCount.Days;
            if (bonusDays > 10)
                bonusDays = 10;
        }

        return bonusDays;
    }

    public void HandleOk()
    {
        MsgBox.Hide("DailyBonusMsgBox");
    }

}
