// The host's part of Unity's scenes: each scene's objects, components and scripts, as far as the
// scene's scripts look them up. Inspector fields get blank placeholders.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// The scene that Host.Start loads when it is given no name.
    /// </summary>
    public const string First = "Priterex";
    /// <summary>
    /// The challenge select scene always gets this many numbered slots, whatever challenges exist.
    /// </summary>
    private const int ChallengeSlots = 20;

    /// <summary>
    /// Keyed by the name passed to Application.LoadLevel. "S1" is built by BuildLevel.
    /// </summary>
    private static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>
    {
        { "Priterex", () => Script<Priterex>("Priterex") },
        { "Language", BuildLanguage },
        { "MainMenu", BuildMainMenu },
        { "PlayMenu", BuildPlayMenu },
        { "LevelSelect", BuildLevelSelect },
        { "S1", BuildLevel },
        { "Editor", BuildEditor },
        { "ChallengeSelect", BuildChallengeSelect },
        { "Store", () => Script<Store>("Store") },
        { "HowToPlay", BuildHowToPlay },
        { "Competition", BuildCompetition },
    };

    public static void Build(string name)
    {
        GameObject camera = new GameObject("Camera");
        // The tag lets Camera.main find this camera. Scripts such as LevelRunner's setup, DrawBall
        // and Host's move depend on that.
        camera.tag = "MainCamera";
        // At z -10 the camera looks at the z 0 plane, where balls and moved objects are placed.
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
        Action build;
        if (builders.TryGetValue(name, out build))
        {
            build();
        }
        else
        {
            // An unknown scene is only logged, not thrown, and it is left holding just the camera.
            Debug.LogError("the host has no scene " + name);
        }
    }

    /// <summary>
    /// The object's name is what Host's call and Find commands look objects up by.
    /// </summary>
    private static T Script<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    private static Sprite Placeholder(string name)
    {
        return Resources.Load<Sprite>(name);
    }

    private static void Images(params string[] names)
    {
        foreach (string name in names)
        {
            // Each image's sprite is the lower-cased name plus "0", so "Sound" loads "sound0".
            Script<Image>(name).sprite = Placeholder(name.ToLowerInvariant() + "0");
        }
    }

    private static Text Label(string name, string text, Transform parent = null)
    {
        Text t = Script<Text>(name);
        t.text = text;
        // With no parent given, the label stays at the top level.
        t.transform.parent = parent;
        return t;
    }

    private static GameObject Box(string name, Transform parent)
    {
        GameObject box = new GameObject(name);
        box.transform.parent = parent;
        // The box starts inactive, so its children are not activeInHierarchy. Show and Find skip
        // them until a script activates the box.
        box.SetActive(false);
        return box;
    }

    private static void BuildLanguage()
    {
        LangSelect ls = Script<LangSelect>("LangSelect");
        ls.english = Placeholder("english");
        ls.german = Placeholder("german");
        ls.italian = Placeholder("italian");
        ls.spanish = Placeholder("spanish");
        ls.frensch = Placeholder("frensch");
        ls.NextPage = Placeholder("NextPage");
        ls.NextPage0 = Placeholder("NextPage0");
        ls.PrevPage = Placeholder("PrevPage");
        ls.PrevPage0 = Placeholder("PrevPage0");
        Images("Left", "Right");
        // The flag starts with the same sprite object that LangSelect holds as english.
        Script<Image>("Flag").sprite = ls.english;
        Label("Text", "Language setting only affects instructions and game alerts");
    }

    private static void BuildMainMenu()
    {
        MainMenu mm = Script<MainMenu>("MainMenu");
        mm.sound = Placeholder("sound");
        mm.sound0 = Placeholder("sound0");
        Images("Play", "Store", "Comp", "htPlay", "Sound");
        UITextLocalization title = Label("Title", "Draw lines to guide the ball").gameObject.AddComponent<UITextLocalization>();
        title.German = "Zeichne Linien, die den Ball lenken";
        title.French = "Trace des lignes pour guider la balle";
        title.Italian = "Disegna linee per guidare la palla";
        title.Spanish = "Dibuja lineas para guiar la pelota";
        Transform canvas = new GameObject("Canvas").transform;
        // The bonus label lives inside the inactive message box, so it stays hidden at first.
        Label("BonusText", "Daily bonus: 25 lines a day", Box("DailyBonusMsgBox", canvas).transform);
        Script<DailyBonus>("DailyBonus");
        Script<DailyMsg>("DailyMsg").MsgText = Label("MsgText", "", Box("DailyMsg", canvas).transform);
        Script<webclient>("webclient");
    }

    private static void BuildPlayMenu()
    {
        Script<PlayMenu>("PlayMenu");
        Images("Original", "Challenge", "Design");
    }

    private static void BuildLevelSelect()
    {
        // One label per level, named by its number from 1 to NoOfLevels, so Host commands address
        // level 3 as "3".
        for (int i = 1; i <= Config.GetInstance().NoOfLevels; i++)
        {
            Label(i.ToString(), i.ToString()).gameObject.AddComponent<LoadPlayLevel>();
        }
    }

    private static void Particles()
    {
        Script<ParticleSystem>("PS");
        Script<ParticleSystem>("PSBomb");
    }

    private static void Runner()
    {
        // The runner sits on the main camera, which is where EditorMenu looks it up.
        LevelRunner runner = Camera.main.gameObject.AddComponent<LevelRunner>();
        runner.Mat = new Material { name = "LineMat" };
        runner.physMat = new PhysicsMaterial2D { name = "Bounce" };
    }

    private static void BuildLevel()
    {
        // The HUD also sits on the camera and is added before the runner.
        Camera.main.gameObject.AddComponent<HUD>().Mat = new Material { name = "LineMat" };
        Runner();
        Label("LinesCount", "0");
        Label("FreezeCount", "0");
        Label("EnlargeCount", "0");
        Label("SlowMotionCount", "0");
        Particles();
    }

    private static void BuildEditor()
    {
        Runner();
        Script<EditorMenu>("EditorMenu");
        Particles();
    }

    private static void BuildChallengeSelect()
    {
        Script<ChallengeSelect>("ChallengeSelect");
        for (int i = 1; i <= ChallengeSlots; i++)
        {
            Label(i.ToString(), i.ToString()).gameObject.AddComponent<LoadChallengeLevel>();
        }
    }

    private static void BuildHowToPlay()
    {
        HowToPlay htp = Script<HowToPlay>("HowToPlay");
        htp.NextPage = Placeholder("NextPage");
        htp.NextPage0 = Placeholder("NextPage0");
        htp.PrevPage = Placeholder("PrevPage");
        htp.PrevPage0 = Placeholder("PrevPage0");
        Images("Left", "Right");
        Transform canvas = new GameObject("Canvas").transform;
        // Frames frame0 to frame8 are made, nine in all, and only frame0 starts active.
        for (int i = 0; i <= 8; i++)
        {
            Image frame = Script<Image>("frame" + i);
            frame.sprite = Placeholder("frame" + i);
            frame.transform.parent = canvas;
            frame.gameObject.SetActive(i == 0);
        }
    }

    private static void BuildCompetition()
    {
        Script<Competition>("Competition");
        Images("Leaderboard", "Achievements");
    }
}
