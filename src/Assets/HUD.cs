/*
 * Handles the in-game HUD buttons. Back and reset only raise public flags for other code to read.
 * The three power-up buttons each spend a saved charge, play a sound, unlock an achievement,
 * recolour the ball's trail and refresh their counter label. Slow motion and freeze change
 * Time.timeScale through a pending value that Update applies, and a one-shot timer later requests
 * normal speed the same way.
 */
using UnityEngine;
using System.Threading;
using UnityEngine.UI;
using syraniaLib;

public class HUD : MonoBehaviour
{
    /// <summary>
    /// Set by a click or by the timer callback and consumed by the next Update, so the time scale
    /// always changes on Unity's main thread.
    /// </summary>
    private bool setTimeScale;
    private float timeScaletoSet;
    public Material Mat;
    public bool IsBack;
    public bool IsReset;
    /// <summary>
    /// Keeping a reference here stops the timer from being collected before it fires.
    /// </summary>
    private Timer t;

    // Use this for initialization
    void Start()
    {
        setTimeScale = false;
        timeScaletoSet = 1;
        IsBack = false;
        IsReset = false;
    }
    
    // Update is called once per frame
    void Update()
    {
        if (setTimeScale == true)
        {
            setTimeScale = false;
            Time.timeScale = timeScaletoSet;
            GameObject ball = GameObject.Find("ball");
            // Only the return to scale 1 resets the trail to white, which undoes the yellow or
            // cyan set when the power-up started.
            if (ball != null && timeScaletoSet == 1)
            {
                ball.GetComponent<LineRenderer>().SetColors(Color.white, Color.white);
            }
        }
    }

    public void HandleBackClick()
    {
        Audio.GetInstance().PlaySFX(Audio.SFX.Button);
        IsBack = true;
    }

    public void HandleResetClick()
    {
        Audio.GetInstance().PlaySFX(Audio.SFX.Button);
        IsReset = true;
    }

    public void HandleSlowMotionClick()
    {
        GameObject ball = GameObject.Find("ball");
        // The timeScale == 1 test stops slow motion and freeze from overlapping. A click while
        // either is active does nothing and spends no charge.
        if (ball != null && Time.timeScale == 1 && SaveFile.GetInstance().SaveObj.PowerUpSlowMotion > 0)
        {
            Audio.GetInstance().PlaySFX(Audio.SFX.Powerup);
            LMGameSocial.GetInstance().UnlockPowerAchievement();
            timeScaletoSet = 0.3f;
            setTimeScale = true;
            // The 10000 ms are real time, because the timer does not follow Time.timeScale. The
            // same holds for the 5000 ms freeze at scale 0, where game time stands still.
            t = new Timer(TimePowerUptimerCallback, null, 10000, 0);
            ball.GetComponent<LineRenderer>().SetColors(Color.yellow, Color.yellow);

            SaveFile.GetInstance().SaveObj.PowerUpSlowMotion--;
            GameObject.Find("SlowMotionCount").GetComponent<Text>().text = SaveFile.GetInstance().SaveObj.PowerUpSlowMotion.ToString();
        }
    }

    public void HandleFreezeClick()
    {
        GameObject ball = GameObject.Find("ball");
        if (ball != null && Time.timeScale == 1 && SaveFile.GetInstance().SaveObj.PowerUpFreeze > 0)
        {
            Audio.GetInstance().PlaySFX(Audio.SFX.Powerup);
            LMGameSocial.GetInstance().UnlockPowerAchievement();
            timeScaletoSet = 0;
            setTimeScale = true;
            t = new Timer(TimePowerUptimerCallback, null, 5000, 0);
            ball.GetComponent<LineRenderer>().SetColors(Color.cyan, Color.cyan);

            SaveFile.GetInstance().SaveObj.PowerUpFreeze--;
            GameObject.Find("FreezeCount").GetComponent<Text>().text = SaveFile.GetInstance().SaveObj.PowerUpFreeze.ToString();
        }
    }

    public void HandleEnlargeClick()
    {
        GameObject ball = GameObject.Find("ball");
        if (ball != null && SaveFile.GetInstance().SaveObj.PowerupEnlarge > 0)
        {
            Audio.GetInstance().PlaySFX(Audio.SFX.Powerup);
            LMGameSocial.GetInstance().UnlockPowerAchievement();
            DrawBall.AdjustBallRadius(ball, 0.03f, Mat);
            ball.GetComponent<LineRenderer>().SetColors(Color.magenta, Color.magenta);

            SaveFile.GetInstance().SaveObj.PowerupEnlarge--;
            GameObject.Find("EnlargeCount").GetComponent<Text>().text = SaveFile.GetInstance().SaveObj.PowerupEnlarge.ToString();
        }
    }

    /// <summary>
    /// This runs on a thread-pool thread, so it only sets fields that Update reads and touches no
    /// Unity objects.
    /// </summary>
    private void TimePowerUptimerCallback(System.Object state)
    {
        timeScaletoSet = 1;
        setTimeScale = true;
    }
}
