using UnityEngine;
using UnityEngine.UI;

// an icon of the challenge screen: plays the level file named after its number
public class LoadChallengeLevel : MonoBehaviour
{
    public void HandleIconClick()
    {
        // A Text component must be on this same object. Its text is the file name, so an icon
        // showing "3" reads persistentDataPath + "/3.lvl".
        Level level = LevelFile.ReadLevelFile(Application.persistentDataPath + "/" + GetComponent<Text>().text + ".lvl");

        // A null result leaves the screen as it is, with no sound and no scene change.
        if (level != null)
        {
            // The level travels to the next scene through PlayData, set before LoadLevel, not
            // through the scene name.
            PlayData.GetInstance().nextLevelType = PlayData.LevelType.Serialized;
            PlayData.GetInstance().nextLevel = level;
            Audio.GetInstance().PlaySFX(Audio.SFX.LevelSelect);
            Application.LoadLevel("S1");
        }
    }
}
