using UnityEngine;
using UnityEngine.UI;

public class ChallengeSelect : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("PlayMenu");
        }
    }

    public void Back()
    {
        Audio.GetInstance().PlaySFX(Audio.SFX.Button);
        Application.LoadLevel("PlayMenu");
    }
}

// an icon of the challenge screen: plays the level file named after its number
public class LoadChallengeLevel : MonoBehaviour
{
    public void HandleIconClick()
    {
        Level level = LevelFile.ReadLevelFile(Application.persistentDataPath + "/" + GetComponent<Text>().text + ".lvl");

        if (level != null)
        {
            PlayData.GetInstance().nextLevelType = PlayData.LevelType.Serialized;
            PlayData.GetInstance().nextLevel = level;
            Audio.GetInstance().PlaySFX(Audio.SFX.LevelSelect);
            Application.LoadLevel("S1");
        }
    }
}
