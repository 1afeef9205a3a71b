/*
 * Walks the menu screens by calling their button handlers and pressing Escape, checking after each
 * step which scene Application.loadedLevelName reports. A screen that a click leaves is restarted
 * with host.Start before its next button is tried, because each call replaces the scene. The
 * language tests also check the files and line stock created on first start, the order in which
 * languages cycle, and the handling of push messages delivered through OneSignal.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : HostTest
{
    [Fact]
    public void SplashLoadsLanguageAfterTwoSeconds()
    {
        host.Start();
        // After 1.5 s the splash is still up and after 2.4 s the language screen is loaded, so the
        // switch falls between those times.
        Do("wait 1500");
        Assert.Equal("Priterex", Scene);
        Do("wait 900");
        Assert.Equal("Language", Scene);
    }

    [Fact]
    public void LanguageScreenCreatesSaveCyclesLanguagesAndTakesPushes()
    {
        // There is no FirstStart here: opening the language screen on its own must create
        // scores1.pen and settings.txt, with a stock of 100 lines.
        host.Start("Language");
        Assert.True(File.Exists(DataFile("scores1.pen")));
        Assert.True(File.Exists(DataFile("settings.txt")));
        Assert.Equal(100, SaveFile.GetInstance().SaveObj.LineStock);

        // Traced order: from en, Next gives de; Prev twice goes de to en to fr; Next goes fr to
        // en. So fr comes before en and de after it, and the flag sprite and text follow each
        // change.
        Do("call LangSelect LangSelect.Next");
        Assert.Equal(PlayData.Lang.de, PlayData.GetInstance().GameLanguage);
        Assert.Equal("german", SpriteOf("Flag"));
        Assert.StartsWith("Spracheinstellung", TextOf("Text"));
        Do("call LangSelect LangSelect.Prev", "call LangSelect LangSelect.Prev");
        Assert.Equal(PlayData.Lang.fr, PlayData.GetInstance().GameLanguage);
        Do("call LangSelect LangSelect.Next");
        Assert.Equal(PlayData.Lang.en, PlayData.GetInstance().GameLanguage);

        // The LinesGiveAway value "50" is parsed and added to the stock, taking it from 100 to
        // 150.
        OneSignal.Deliver("Free lines", new Dictionary<string, object> { { "LinesGiveAway", "50" } }, true);
        Assert.Equal(150, SaveFile.GetInstance().SaveObj.LineStock);
        // An Update payload opens a URL containing "linemania".
        OneSignal.Deliver("New version", new Dictionary<string, object> { { "Update", "" } }, true);
        Assert.Contains("linemania", Application.openedURL);

        Do("call LangSelect LangSelect.proceed");
        Assert.Equal("MainMenu", Scene);
    }

    [Fact]
    public void TextsShowTheChosenLanguage()
    {
        host.Start("Language");
        // One Next picks de, so the main menu title must appear in German.
        Do("call LangSelect LangSelect.Next", "call LangSelect LangSelect.proceed");
        Assert.Equal("Zeichne Linien, die den Ball lenken", TextOf("Title"));
    }

    [Fact]
    public void MainMenuLoadsItsScreensMutesAndQuits()
    {
        FirstStart();
        host.Start("MainMenu");
        // The menu music shows up in the host's listing as soon as the main menu starts.
        Assert.Contains("sound Menu", host.Show());
        // Mute toggles: the Sound sprite is sound0 while muted and sound otherwise.
        Do("call MainMenu MainMenu.onMuteClick");
        Assert.True(Audio.GetInstance().IsMute());
        Assert.Equal("sound0", SpriteOf("Sound"));
        Do("call MainMenu MainMenu.onMuteClick");
        Assert.False(Audio.GetInstance().IsMute());
        Assert.Equal("sound", SpriteOf("Sound"));

        string[][] buttons = { new[] { "onPlayClick", "PlayMenu" }, new[] { "onStoreClick", "Store" }, new[] { "onCompetitionClick", "Competition" }, new[] { "onHowToPlayClick", "HowToPlay" } };
        foreach (string[] button in buttons)
        {
            // The main menu is restarted on each pass, because the previous click left it.
            host.Start("MainMenu");
            Do("call MainMenu MainMenu." + button[0]);
            Assert.Equal(button[1], Scene);
        }

        host.Start("MainMenu");
        // Escape on the main menu requests quitting instead of loading a scene.
        Do("key escape");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void PlayMenuLoadsTheModesAndGoesBack()
    {
        FirstStart();
        string[][] buttons = { new[] { "HandleOriginal", "LevelSelect" }, new[] { "HandleChallenge", "ChallengeSelect" }, new[] { "HandleDesign", "Editor" }, new[] { "Back", "MainMenu" } };
        foreach (string[] button in buttons)
        {
            host.Start("PlayMenu");
            Do("call PlayMenu PlayMenu." + button[0]);
            Assert.Equal(button[1], Scene);
        }
        host.Start("PlayMenu");
        Do("key escape");
        Assert.Equal("MainMenu", Scene);
    }

    [Fact]
    public void LevelSelectStartsOpenLevelsOnly()
    {
        FirstStart();
        host.Start("LevelSelect");
        // Level 2 is locked on first start, so its click is ignored; level 1 then loads S1, sets
        // nextLevelId to 1 and creates one ball.
        Do("call 2 LoadPlayLevel.HandleIconClick");
        Assert.Equal("LevelSelect", Scene);
        Do("call 1 LoadPlayLevel.HandleIconClick");
        Assert.Equal("S1", Scene);
        Assert.Equal(1, PlayData.GetInstance().nextLevelId);
        Assert.Single(Named("ball"));
    }

    [Fact]
    public void HowToPlayPagesThroughAndLeavesPastTheEnds()
    {
        FirstStart();
        host.Start("HowToPlay");
        // The opening page is frame0; each Next shows the next frame up to frame8 and hides the
        // one before it.
        for (int page = 1; page <= 8; page++)
        {
            Do("call HowToPlay HowToPlay.Next");
            Assert.NotNull(GameObject.Find("frame" + page));
            Assert.Null(GameObject.Find("frame" + (page - 1)));
        }
        Do("call HowToPlay HowToPlay.Prev");
        Assert.NotNull(GameObject.Find("frame7"));
        Assert.Null(GameObject.Find("frame8"));
        // From frame7, the first Next shows frame8 and the second goes past the end, back to the
        // main menu.
        Do("call HowToPlay HowToPlay.Next", "call HowToPlay HowToPlay.Next");
        Assert.Equal("MainMenu", Scene);

        host.Start("HowToPlay");
        // Prev on the opening page leaves as well, and so does Escape.
        Do("call HowToPlay HowToPlay.Prev");
        Assert.Equal("MainMenu", Scene);
        host.Start("HowToPlay");
        Do("key escape");
        Assert.Equal("MainMenu", Scene);
    }

    [Fact]
    public void CompetitionShowsBoardsAndGoesBack()
    {
        FirstStart();
        host.Start("Competition");
        // The selected board's button takes the plain sprite name and the other one takes the name
        // ending in 0.
        Do("call Competition Competition.onLeaderboardClick");
        Assert.Equal("Leaderboard", SpriteOf("Leaderboard"));
        Do("call Competition Competition.onAchievementsClick");
        Assert.Equal("Achievements", SpriteOf("Achievements"));
        Assert.Equal("Leaderboard0", SpriteOf("Leaderboard"));
        BackAndEscapeLoad("call Competition Competition.Back", "MainMenu");
    }
}
