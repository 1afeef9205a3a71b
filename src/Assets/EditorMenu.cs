/*
 * Handles the level designer's buttons. Every button works on the DesignerMode that the
 * LevelRunner on the main camera holds, and it is looked up again on each click. Escape and Back
 * return to PlayMenu. Save writes the level under Application.persistentDataPath.
 */
using System;
using System.IO;
using UnityEngine;

// the level designer's buttons
public class EditorMenu : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("PlayMenu");
        }
    }

    private DesignerMode Designer()
    {
        // GetDesigner gives null when the runner's scene is not a DesignerMode.
        return Camera.main.gameObject.GetComponent<LevelRunner>().GetDesigner();
    }

    public void HandleObjectClick(string obj)
    {
        Audio.GetInstance().PlaySFX(Audio.SFX.Button);
        // The text must match a DrawObjects name exactly, such as "Bomb". Any other text makes
        // Enum.Parse throw.
        Designer().HandleGUIButton((DrawObjects)Enum.Parse(typeof(DrawObjects), obj));
    }

    public void HandleModeClick()
    {
        // Until the level's essentials are set, this click does nothing, not even the sound.
        if (Designer().isLevelEssentialsSet())
        {
            Audio.GetInstance().PlaySFX(Audio.SFX.Button);
            Designer().ToggleMode();
        }
    }

    public void HandleDeleteClick()
    {
        Audio.GetInstance().PlaySFX(Audio.SFX.Button);
        Designer().DeleteSelectedObject();
    }

    public void HandleHealthClick(int health)
    {
        Audio.GetInstance().PlaySFX(Audio.SFX.Button);
        Designer().SetLineHealth(health);
    }

    public void HandleBackClick()
    {
        Audio.GetInstance().PlaySFX(Audio.SFX.Button);
        Application.LoadLevel("PlayMenu");
    }

    // a new level takes the first free number as its name and file
    public void HandleSaveClick()
    {
        if (Designer().isLevelEssentialsSet())
        {
            Audio.GetInstance().PlaySFX(Audio.SFX.Button);
            Level level = DesignerMode.myLevel;
            if (level.FileName == null)
            {
                // Example: with 1.lvl and 2.lvl present, the level is named "3" and saved as
                // 3.lvl. A level that already has a file name is written over that same file.
                int n = 1;
                while (File.Exists(Application.persistentDataPath + "/" + n + ".lvl"))
                {
                    n++;
                }
                level.LevelName = n.ToString();
                level.FileName = n + ".lvl";
            }
            LevelFile.SaveLevelFile(Application.persistentDataPath + "/" + level.FileName, level);
        }
    }
}
