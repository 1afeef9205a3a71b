/*
 * Replaces the Text on this object with the string for the current PlayData language, using the
 * four strings set in the inspector.
 */
using UnityEngine;
using syraniaLib;

public class UITextLocalization : MonoBehaviour
{
    public string German;
    public string French;
    public string Italian;
    public string Spanish;

    // Use this for initialization
    void Awake()
    {
        // Running in Awake swaps the text before the first frame. English has no case, so it keeps
        // the text set in the editor.
        switch (PlayData.GetInstance().GameLanguage)
        {
            case PlayData.Lang.de:
                this.gameObject.GetComponent<UnityEngine.UI.Text>().text = German;
                break;
            case PlayData.Lang.es:
                this.gameObject.GetComponent<UnityEngine.UI.Text>().text = Spanish;
                break;
            case PlayData.Lang.it:
                this.gameObject.GetComponent<UnityEngine.UI.Text>().text = Italian;
                break;
            case PlayData.Lang.fr:
                this.gameObject.GetComponent<UnityEngine.UI.Text>().text = French;
                break;
        }
    }
    
    // Update is called once per frame
    void Update()
    {

    }
}
