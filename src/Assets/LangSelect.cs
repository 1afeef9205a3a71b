/*
 * Runs as the first interactive scene. Start checks the save and settings files and creates the
 * audio, billing, social, ads and push-notification singletons, then fills the flag list for the
 * language picker. Next and Prev cycle through the five flags with wrap-around, show the flag, and
 * write the chosen language and a matching hint text into PlayData and the UI. The arrows show a
 * pressed sprite that a 250 ms timer flag restores in Update, and proceed moves on to the main
 * menu.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Threading;
using UnityEngine.UI;
using syraniaLib;

public class LangSelect : MonoBehaviour
{
    public Sprite english;
    public Sprite german;
    public Sprite italian;
    public Sprite spanish;
    public Sprite frensch;
    public Sprite NextPage;
    public Sprite NextPage0;
    public Sprite PrevPage;
    public Sprite PrevPage0;

    private List<Sprite> langs;
    private int index;
    private Timer t;
    private bool resetArrows;

    // Use this for initialization
    void Start()
    {
        SaveFile.GetInstance().CheckGameFile(Config.GetInstance().NoOfLevels);
        SaveFile.GetInstance().SaveGameFile();
        SettingsFile.GetInstance().CheckGameFile();

        // These calls only force each singleton to be created now. For Game_IAP, that means its
        // billing events are subscribed at launch rather than on first use.
        Audio.GetInstance();
        Game_IAP.GetInstance();
        TwitterHandler.GetInstance();
        FacebookHandler.GetInstance();
        OneSignal.Init("YOUR_ONESIGNAL_APP_ID", "YOUR_GOOGLE_PROJECT_NUMBER", HandleNotification);
        LMGameSocial.GetInstance();
        LMGameSocial.GetInstance().Authenticate();
        AdsMix.GetInstance();
        resetArrows = false;
        langs = new List<Sprite>();
        // This list order (English, German, Spanish, Italian, French) must match the cases in
        // SetLang, where index 2 is es and 3 is it.
        langs.Add(english);
        langs.Add(german);
        langs.Add(spanish);
        langs.Add(italian);
        langs.Add(frensch);
        index = 0;
    }
    
    // Update is called once per frame
    void Update()
    {
        if (resetArrows == true)
        {
            resetArrows = false;
            GameObject.Find("Left").GetComponent<Image>().sprite = PrevPage0;
            GameObject.Find("Right").GetComponent<Image>().sprite = NextPage0;
        }
    }

    /// <summary>
    /// Handles a push notification by logging each payload key. A "LinesGiveAway" value is parsed
    /// as an integer and added to the saved line stock, and an "Update" key opens the game's store
    /// page.
    /// </summary>
    private static void HandleNotification(string message, Dictionary<string, object> additionalData, bool isActive)
    {
        foreach (string key in additionalData.Keys)
        {
            SDebug.GetInstance().Write("Key: " + key.ToString());
            if (key == "LinesGiveAway")
            {
                SDebug.GetInstance().Write("Value: " + additionalData[key].ToString());
                int val = int.Parse(additionalData[key].ToString());
                // The save file is checked before the gift is added and saved right after, so the
                // extra lines are persisted at once.
                SaveFile.GetInstance().CheckGameFile(Config.GetInstance().NoOfLevels);
                SaveFile.GetInstance().SaveObj.LineStock += val;
                SaveFile.GetInstance().SaveGameFile();
            }
            if (key == "Update")
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.priterex.linemania");
            }
        }
    }


    public void Next()
    {
        GameObject.Find("Right").GetComponent<Image>().sprite = NextPage;

        t = new Timer(timerCallback, null, 250, 0);
        // The index wraps around: Next at index 4 goes to 0, and Prev at 0 goes to 4.
        if (index < langs.Count - 1)
        {
            index++;
        }
        else
        {
            index = 0;
        }
        GameObject.Find("Flag").GetComponent<Image>().sprite = langs[index];
        SetLang();
    }

    public void Prev()
    {
        GameObject.Find("Left").GetComponent<Image>().sprite = PrevPage;

        t = new Timer(timerCallback, null, 250, 0);
        if (index > 0)
        {
            index--;
        }
        else
        {
            index = langs.Count - 1;
        }
        GameObject.Find("Flag").GetComponent<Image>().sprite = langs[index];
        SetLang();
    }

    private void SetLang()
    {
        // The language is chosen only by the flag index. SetLang is first called on an arrow
        // click, so PlayData's language is not set here until then.
        switch (index)
        {
            case 0:
                PlayData.GetInstance().GameLanguage = PlayData.Lang.en;
                GameObject.Find("Text").GetComponent<Text>().text = "Language setting only affects instructions and game alerts";
                break;
            case 1:
                PlayData.GetInstance().GameLanguage = PlayData.Lang.de;
                GameObject.Find("Text").GetComponent<Text>().text = "Spracheinstellung nur auf Anweisungen und Warnungen Spiel";
                break;
            case 2:
                PlayData.GetInstance().GameLanguage = PlayData.Lang.es;
                GameObject.Find("Text").GetComponent<Text>().text = "Cambio de lenguaje solo afecta a las instrucciones y alertas juego";
                break;
            case 3:
                PlayData.GetInstance().GameLanguage = PlayData.Lang.it;
                GameObject.Find("Text").GetComponent<Text>().text = "Impostazione lingua riguardano solo le istruzioni e gli avvisi di gioco";
                break;
            case 4:
                PlayData.GetInstance().GameLanguage = PlayData.Lang.fr;
                GameObject.Find("Text").GetComponent<Text>().text = "Réglage de la langue affecte uniquement les instructions et les alertes de jeu";
                break;
        }
    }

    private void timerCallback(System.Object state)
    {
        resetArrows = true;
    }

    public void proceed()
    {
        Audio.GetInstance().PlaySFX(Audio.SFX.Button);
        Application.LoadLevel("MainMenu");
    }
}
