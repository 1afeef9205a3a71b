/*
 * Starts a level when its icon is clicked, reading the level number from the Text on the same
 * object.
 */
using UnityEngine;
using UnityEngine.UI;
using syraniaLib;

public class LoadPlayLevel : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
	
    }
    
    // Update is called once per frame
    void Update()
    {
	
    }

    public void HandleIconClick()
    {
        int PlayLevel = int.Parse(GetComponent<Text>().text);

        // The label is 1-based and Scores is 0-based, so a label of "3" checks Scores[2]. A click
        // on a locked level is ignored.
        if (SaveFile.GetInstance().SaveObj.Scores[PlayLevel - 1] != LevelScore.locked)
        {
            PlayData.GetInstance().nextLevelType = PlayData.LevelType.Legacy;
            PlayData.GetInstance().nextLevelId = PlayLevel;
            Audio.GetInstance().PlaySFX(Audio.SFX.LevelSelect);
            Application.LoadLevel("S1");
        }
    }
}
