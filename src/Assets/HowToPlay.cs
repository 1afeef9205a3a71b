/*
 * Steps through numbered tutorial frames under the Canvas. The arrow buttons show a pressed sprite
 * for 250 ms before a timer flag restores them in Update. Next and Prev only move index and raise
 * ToUpdate. Update then shows frame index and hides its two neighbours, or returns to the main
 * menu when index leaves the range 1 to 8.
 */
using System;
using UnityEngine;
using System.Threading;
using UnityEngine.UI;
using syraniaLib;

public class HowToPlay : MonoBehaviour
{
    public Sprite NextPage;
    public Sprite NextPage0;
    public Sprite PrevPage;
    public Sprite PrevPage0;

    private int index;
    private Timer t;
    /// <summary>
    /// Both flags are set by the click handlers or the timer thread and cleared by Update when it
    /// acts on them.
    /// </summary>
    private bool ToUpdate, resetArrows;

    // Use this for initialization
    void Start()
    {
        index = 0;
        ToUpdate = false;
        resetArrows = false;
    }

    void Update()
    {
        if (resetArrows == true)
        {
            resetArrows = false;
            GameObject.Find("Left").GetComponent<Image>().sprite = PrevPage0;
            GameObject.Find("Right").GetComponent<Image>().sprite = NextPage0;
        }
        if (ToUpdate == true)
        {
            ToUpdate = false;
            // Starting from index 0, Next on frame 8 gives 9 and Prev on frame 1 gives 0, and both
            // end the tutorial here. Prev at 0 leaves index at 0, which also ends it.
            if (index >= 9 || index <= 0)
            {
                Application.LoadLevel("MainMenu");
            }
            else
            {
                GameObject.Find("Canvas").transform.FindChild("frame" + index.ToString()).gameObject.SetActive(true);
                if (index > 0)
                {
                    GameObject.Find("Canvas").transform.FindChild("frame" + (index - 1).ToString()).gameObject.SetActive(false);
                }
                if (index < 8)
                {
                    GameObject.Find("Canvas").transform.FindChild("frame" + (index + 1).ToString()).gameObject.SetActive(false);
                }
            }
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Return to main menu if Back pressed or Esc
            Application.LoadLevel("MainMenu");
        }
    }

    public void Next()
    {
        GameObject.Find("Right").GetComponent<Image>().sprite = NextPage;

        // The 250 ms timer only restores the arrow sprites and does not delay the page change.
        t = new Timer(timerCallback, null, 250, 0);
        if (index < 9)
        {
            index++;
        }
        
        ToUpdate = true;
    }

    public void Prev()
    {
        GameObject.Find("Left").GetComponent<Image>().sprite = PrevPage;

        t = new Timer(timerCallback, null, 250, 0);
        if (index > 0)
        {
            index--;
        }

        ToUpdate = true;
    }

    private void timerCallback(System.Object state)
    {
        resetArrows = true;
    }
}
