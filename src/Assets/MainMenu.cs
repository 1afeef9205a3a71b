/*
 * Drives the main menu scene. Start plays the menu soundtrack, shows the speaker sprite for the
 * current mute state and asks the ads singleton for an interstitial. Each navigation button plays
 * a click, resets the Play, Store and Comp buttons to their idle sprites, shows its own pressed
 * sprite and loads its scene. Escape quits the app.
 */
using UnityEngine;
using UnityEngine.UI;
using syraniaLib;

public class MainMenu : MonoBehaviour
{
    public Sprite sound;
    public Sprite sound0;

    // Use this for initialization
    void Start()
    {
        Audio.GetInstance().PlaySoundTrack(Audio.SoundTracks.Menu);
        if (Audio.GetInstance().IsMute())
        {
            GameObject.Find("Sound").GetComponent<Image>().sprite = sound0;
        }
        else
        {
            GameObject.Find("Sound").GetComponent<Image>().sprite = sound;
        }
        // Because this runs on every Start, each return to the main menu requests an interstitial.
        AdsMix.GetInstance().ShowInterstitial();
    }
    
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Exit app if Back pressed or Esc
            Application.Quit();
        }
    }

    public void onPlayClick()
    {
        Audio.GetInstance().PlaySFX(Audio.SFX.Button);
        // The reset must come before the highlight, because ZeroButtons would overwrite the
        // pressed sprite if it ran second.
        ZeroButtons();
        GameObject.Find("Play").GetComponent<Image>().sprite = Resources.Load<Sprite>("play");
        Application.LoadLevel("PlayMenu");
    }

    public void onStoreClick()
    {
        Audio.GetInstance().PlaySFX(Audio.SFX.Button);
        ZeroButtons();
        GameObject.Find("Store").GetComponent<Image>().sprite = Resources.Load<Sprite>("store");
        Application.LoadLevel("Store");
    }

    public void onCompetitionClick()
    {
        Audio.GetInstance().PlaySFX(Audio.SFX.Button);
        ZeroButtons();
        GameObject.Find("Comp").GetComponent<Image>().sprite = Resources.Load<Sprite>("competition");
        Application.LoadLevel("Competition");
    }

    public void onHowToPlayClick()
    {
        Audio.GetInstance().PlaySFX(Audio.SFX.Button);
        ZeroButtons();
        GameObject.Find("htPlay").GetComponent<Image>().sprite = Resources.Load<Sprite>("howtoplay");
        Application.LoadLevel("HowToPlay");
    }

    /// <summary>
    /// Toggles mute and keeps the speaker sprite in step: sound0 when muted, sound when not.
    /// </summary>
    public void onMuteClick()
    {
        if (Audio.GetInstance().IsMute())
        {
            Audio.GetInstance().UnMute();
            GameObject.Find("Sound").GetComponent<Image>().sprite = sound;
        }
        else
        {
            Audio.GetInstance().Mute();
            GameObject.Find("Sound").GetComponent<Image>().sprite = sound0;
        }
    }

    private void ZeroButtons()
    {
        GameObject.Find("Play").GetComponent<Image>().sprite = Resources.Load<Sprite>("play0");
        GameObject.Find("Store").GetComponent<Image>().sprite = Resources.Load<Sprite>("store0");
        GameObject.Find("Comp").GetComponent<Image>().sprite = Resources.Load<Sprite>("competition0");
    }
}
