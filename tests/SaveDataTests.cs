/*
 * Checks the binary save, level, date and settings files directly, without loading a scene.
 * CheckGameFile creates or reads scores1.pen, and calling it again must neither reset nor shrink
 * what is stored. WriteForeign writes a BinaryFormatter stream holding a Hashtable, which both
 * SaveFile and LevelFile must refuse with SerializationException. After that refusal, a normal
 * save over the same path must read back.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

public class SaveDataTests : GameTest
{
    private static void WriteForeign(string path)
    {
        using (FileStream fs = File.Create(path))
        {
            new BinaryFormatter().Serialize(fs, new Hashtable { { "x", 1 } });
        }
    }

    [Fact]
    public void FirstStartOpensLevelOneWithStock()
    {
        SaveFile.GetInstance().CheckGameFile(Config.GetInstance().NoOfLevels);
        // The second call finds the file the first one created, so the values below hold after a
        // read as well as after creation.
        SaveFile.GetInstance().CheckGameFile(Config.GetInstance().NoOfLevels);

        SaveObject save = SaveFile.GetInstance().SaveObj;
        Assert.Equal(60, save.Scores.Count);
        Assert.Equal(LevelScore.none, save.Scores[0]);
        // Only level 1 (index 0) starts open; indices 1 to 59 are locked.
        Assert.All(save.Scores.GetRange(1, 59), s => Assert.Equal(LevelScore.locked, s));
        Assert.Equal(100, save.LineStock);
        Assert.Equal(new[] { 1, 1, 1 }, new[] { save.PowerUpFreeze, save.PowerupEnlarge, save.PowerUpSlowMotion });
    }

    [Fact]
    public void SaveFileGrowsWithAddedLevelsAndRefusesForeignTypes()
    {
        SaveFile.GetInstance().CheckGameFile(60);
        SaveFile.GetInstance().SaveObj.Scores[0] = LevelScore.Two;
        SaveFile.GetInstance().SaveGameFile();
        // Growing from 60 to 62 keeps level 1's Two, adds locked entries and grows FacebookShared
        // to match; the repeated call must not add any more.
        SaveFile.GetInstance().CheckGameFile(62);
        SaveFile.GetInstance().CheckGameFile(62);

        SaveObject save = SaveFile.GetInstance().SaveObj;
        Assert.Equal(62, save.Scores.Count);
        Assert.Equal(62, save.FacebookShared.Count);
        Assert.Equal(LevelScore.Two, save.Scores[0]);
        Assert.Equal(LevelScore.locked, save.Scores[61]);

        WriteForeign(DataFile("scores1.pen"));
        // The failed read leaves the 62-entry object in memory, so saving it and checking with 60
        // still gives 62 entries: a smaller count never trims the list.
        Assert.Throws<SerializationException>(() => SaveFile.GetInstance().CheckGameFile(60));
        SaveFile.GetInstance().SaveGameFile();
        SaveFile.GetInstance().CheckGameFile(60);
        Assert.Equal(62, SaveFile.GetInstance().SaveObj.Scores.Count);
    }

    [Fact]
    public void LevelFileRoundTripsAndRefusesForeignTypes()
    {
        Level level = new Level();
        level.FileName = "1.lvl";
        level.GreenLimit = 3;
        DrawItem item = new DrawItem();
        item.type = DrawObjects.Target;
        item.dd.centx = 0.4f;
        level.DrawItemsList.Add(item);
        LevelFile.SaveLevelFile(DataFile("1.lvl"), level);

        Level read = LevelFile.ReadLevelFile(DataFile("1.lvl"));
        Assert.Equal(3, read.GreenLimit);
        Assert.Equal(DrawObjects.Target, read.DrawItemsList[0].type);
        Assert.Equal(0.4f, read.DrawItemsList[0].dd.centx);
        // A level file that does not exist reads as null instead of throwing.
        Assert.Null(LevelFile.ReadLevelFile(DataFile("2.lvl")));

        long length = new FileInfo(DataFile("1.lvl")).Length;
        level.DrawItemsList.Clear();
        LevelFile.SaveLevelFile(DataFile("1.lvl"), level);
        // A shorter file after clearing the items shows that saving overwrites the old content
        // rather than appending to it.
        Assert.True(new FileInfo(DataFile("1.lvl")).Length < length);

        WriteForeign(DataFile("3.lvl"));
        Assert.Throws<SerializationException>(() => LevelFile.ReadLevelFile(DataFile("3.lvl")));
        // Saving a proper level over the refused file makes it readable again, with an empty item
        // list.
        LevelFile.SaveLevelFile(DataFile("3.lvl"), level);
        Assert.Empty(LevelFile.ReadLevelFile(DataFile("3.lvl")).DrawItemsList);
    }

    [Fact]
    public void DateFileOfWrongLengthReadsAsToday()
    {
        // A five-byte file has the wrong length, so the reader falls back to today's date.
        File.WriteAllBytes(DataFile("dailybonus.pen"), new byte[5]);
        DateSaveFile.GetInstance().CheckGameFile();

        DateSaveObject date = DateSaveFile.GetInstance().SaveObj;
        Assert.Equal(DateTime.Now.Date, new DateTime(date.year, date.month, date.day));
    }

    [Fact]
    public void SettingsDefaultsKeptAcrossReread()
    {
        SettingsFile.GetInstance().CheckGameFile();
        Assert.True(File.Exists(DataFile("settings.txt")));
        // The second call rereads the file written by the first, and the INFLines default of false
        // must survive it.
        SettingsFile.GetInstance().CheckGameFile();

        Assert.False(SettingsFile.GetInstance().GetValue<bool>(SettingsFile.KEY_INFLines));
    }
}
