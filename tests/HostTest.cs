using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// drives the game through the example host, the way a player does
public abstract class HostTest : GameTest
{
    protected readonly Host host = new Host();

    protected HostTest()
    {
        Input.SetMouse(Vector3.zero, false);
        PlayData.GetInstance().GameLanguage = PlayData.Lang.en;
        Application.quitRequested = false;
        Application.openedURL = null;
        DesignerMode.myLevel = null;
        Prime31.GoogleIAB.Reset();
    }

    protected void Do(params string[] commands)
    {
        foreach (string command in commands)
        {
            Assert.Equal("ok", host.Execute(command));
        }
    }

    protected static string Scene
    {
        get { return Application.loadedLevelName; }
    }

    // the save and settings files as the language screen leaves them on the first start
    protected static SaveObject FirstStart()
    {
        SaveFile.GetInstance().CheckGameFile(Config.GetInstance().NoOfLevels);
        SettingsFile.GetInstance().CheckGameFile();
        return SaveFile.GetInstance().SaveObj;
    }

    // a level opened in the save file, picked on the level select screen; the ready pause passed
    protected void PlayLevel(int id)
    {
        SaveObject save = SaveFile.GetInstance().SaveObj ?? FirstStart();
        if (save.Scores[id - 1] == LevelScore.locked)
        {
            save.Scores[id - 1] = LevelScore.none;
        }
        host.Start("LevelSelect");
        Do("call " + id + " LoadPlayLevel.HandleIconClick", "wait 1300");
        Assert.Equal("S1", Scene);
        Assert.Equal(1f, Time.timeScale);
    }

    // the screen's back button, then Escape, each lead to the given scene
    protected void BackAndEscapeLoad(string back, string scene)
    {
        string screen = Scene;
        Do(back);
        Assert.Equal(scene, Scene);
        host.Start(screen);
        Do("key escape");
        Assert.Equal(scene, Scene);
    }

    protected static string TextOf(string name)
    {
        return GameObject.Find(name).GetComponent<Text>().text;
    }

    protected static string SpriteOf(string name)
    {
        return GameObject.Find(name).GetComponent<Image>().sprite.name;
    }

    protected static GameObject[] Named(string name)
    {
        return Engine.Objects().Where(o => o.name == name).ToArray();
    }
}
