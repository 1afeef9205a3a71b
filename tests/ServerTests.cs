/*
 * Each test copies contacts.json into a server folder, starts GameServer on it and routes
 * HttpClient through it as a proxy, so the main menu's fetches are answered from files the test
 * writes. The private static DailyMsg.shown flag is cleared and stderr is captured in log, so
 * results can be read from what the game prints. Dispose restores stderr and stops the server.
 * MainMenuAfter backdates the saved date and opens the main menu, and Shown reports whether a box
 * under Canvas is active.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Reflection;
using UnityEngine;
using Xunit;

// the main menu's daily bonus, daily message and contact card, with the game's server stand-in
// on a free loopback port as the proxy; each test is a new run of the game
public class ServerTests : HostTest, IDisposable
{
    private readonly string folder = DataFile("server");
    private readonly GameServer server;
    private readonly StringWriter log = new StringWriter();
    private readonly TextWriter stderr = Console.Error;

    public ServerTests()
    {
        Directory.CreateDirectory(folder);
        File.Copy(Path.Combine(AppContext.BaseDirectory, "data", "contacts.json"), Path.Combine(folder, "contacts.json"));
        // Port 0 lets the server pick a free port, which is read back from server.Port for the
        // proxy.
        server = new GameServer(0, folder);
        HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + server.Port);
        // The flag is static, so it would otherwise carry over between tests in the same process.
        typeof(DailyMsg).GetField("shown", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        Console.SetError(log);
    }

    public void Dispose()
    {
        Console.SetError(stderr);
        server.Dispose();
    }

    private string MessageFile
    {
        get { return Path.Combine(folder, "dailymsg.txt"); }
    }

    // the main menu opened the given days after the saved date, its fetches answered
    private void MainMenuAfter(int days)
    {
        FirstStart();
        DateTime saved = DateTime.Now.AddDays(-days);
        // The backdated date is written to the file before the main menu starts and reads it.
        DateSaveFile.GetInstance().SaveObj = new DateSaveObject(saved.Day, saved.Month, saved.Year);
        DateSaveFile.GetInstance().SaveGameFile();
        host.Start("MainMenu");
        // The 1000 ms wait gives the fetches time to be answered and the boxes time to appear.
        Do("wait 1000");
    }

    private static bool Shown(string box)
    {
        // GameObject.Find skips inactive objects, so the box is looked up as a child of Canvas and
        // its own activeSelf is returned.
        return GameObject.Find("Canvas").transform.FindChild(box).gameObject.activeSelf;
    }

    [Fact]
    public void DailyBonusAddsLinesForTheDaysAway()
    {
        MainMenuAfter(3);
        Assert.True(Shown("DailyBonusMsgBox"));
        // Rereading from disk: 3 days at 25 lines each take 100 to 175 in the file, and the saved
        // date becomes today, so another opening on the same day grants nothing.
        SaveFile.GetInstance().CheckGameFile(Config.GetInstance().NoOfLevels);
        Assert.Equal(175, SaveFile.GetInstance().SaveObj.LineStock);
        DateSaveFile.GetInstance().CheckGameFile();
        DateSaveObject date = DateSaveFile.GetInstance().SaveObj;
        Assert.Equal(DateTime.Now.Date, new DateTime(date.year, date.month, date.day));
        Do("call DailyBonus DailyBonus.HandleOk");
        Assert.False(Shown("DailyBonusMsgBox"));
    }

    [Fact]
    public void DailyBonusSkipsTheSameDayCountsTenDaysAtMostAndNoneWithInfiniteLines()
    {
        MainMenuAfter(0);
        Assert.False(Shown("DailyBonusMsgBox"));
        Assert.Equal(100, SaveFile.GetInstance().SaveObj.LineStock);

        // FirstStart inside MainMenuAfter reads the existing save, so the stock carries over; 15
        // days count as 10, giving 100 + 10 × 25 = 350.
        MainMenuAfter(15);
        Assert.Equal(350, SaveFile.GetInstance().SaveObj.LineStock);

        // With infinite lines set, no box appears and the stock stays the same.
        SettingsFile.GetInstance().SetValue(SettingsFile.KEY_INFLines, true);
        MainMenuAfter(15);
        Assert.False(Shown("DailyBonusMsgBox"));
        Assert.Equal(350, SaveFile.GetInstance().SaveObj.LineStock);

        SettingsFile.GetInstance().SetValue(SettingsFile.KEY_INFLines, false);
        // With the server stopped, the fetch fails: no box, no lines, and nothing containing
        // Exception written to stderr.
        server.Dispose();
        MainMenuAfter(3);
        Assert.False(Shown("DailyBonusMsgBox"));
        Assert.Equal(350, SaveFile.GetInstance().SaveObj.LineStock);
        Assert.DoesNotContain("Exception", log.ToString());
    }

    [Fact]
    public void DailyMessageShowsOnceARun()
    {
        File.WriteAllText(MessageFile, "Ten new levels");
        MainMenuAfter(0);
        Assert.True(Shown("DailyMsg"));
        Assert.Equal("Ten new levels", TextOf("MsgText"));
        Do("call DailyMsg DailyMsg.HandleOk");
        Assert.False(Shown("DailyMsg"));

        // Reopening the main menu in the same run, without clearing shown, must not show the
        // message again.
        host.Start("MainMenu");
        Do("wait 1000");
        Assert.False(Shown("DailyMsg"));
    }

    [Fact]
    public void DailyMessageShowsNothingForNoneOrAFailedFetch()
    {
        // This text is served, since no 404 is logged, yet no box appears; after the file is
        // deleted the fetch logs 404 Not Found and there is still no box.
        File.WriteAllText(MessageFile, "!@#");
        MainMenuAfter(0);
        Assert.False(Shown("DailyMsg"));
        Assert.DoesNotContain("404", log.ToString());

        File.Delete(MessageFile);
        host.Start("MainMenu");
        Do("wait 1000");
        Assert.False(Shown("DailyMsg"));
        Assert.Contains("404 Not Found", log.ToString());
    }

    [Fact]
    public void ContactCardLogsTheContactsFields()
    {
        MainMenuAfter(0);
        // The contact's fields are printed to stderr one per line; carriage returns are removed so
        // line endings do not matter.
        Assert.Contains("Sample User\nLineMania\nLevel designer\n+1 555 0100\nsampleuser@services.example\n", log.ToString().Replace("\r", ""));

        // Contacts given as an empty JSON object must not produce exception text.
        File.WriteAllText(Path.Combine(folder, "contacts.json"), "{}");
        host.Start("MainMenu");
        Do("wait 1000");
        Assert.DoesNotContain("Exception", log.ToString());
    }
}
