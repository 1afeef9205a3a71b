/*
 * Splash scene: it keeps the screen awake, and after 2000 ms a timer flag makes Update load the
 * Language scene on the main thread.
 */
using UnityEngine;
using System.Threading;

public class Priterex : MonoBehaviour
{
    private bool timeup;
    /// <summary>
    /// Held in a field so the timer is not collected before it fires.
    /// </summary>
    private Timer t;
    // Use this for initialization
    void Start()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        timeup = false;
        t = new Timer(timerCallback, null, 2000, 0);
    }
    
    // Update is called once per frame
    void Update()
    {
        if (timeup == true)
        {
            timeup = false;
            Application.LoadLevel("Language");
        }
    }

    private void timerCallback(System.Object state)
    {
        timeup = true;
    }
}
