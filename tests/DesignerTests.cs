using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class DesignerTests : HostTest
{
    private void Place(string obj, string x, string y)
    {
        Do("call EditorMenu EditorMenu.HandleObjectClick " + obj, "mouse " + x + " " + y + " down", "mouse " + x + " " + y + " up");
    }

    private DrawObjects[] Designed()
    {
        return DesignerMode.myLevel.DrawItemsList.Select(d => d.type).ToArray();
    }

    private static DesignerMode Designer()
    {
        return Camera.main.gameObject.GetComponent<LevelRunner>().GetDesigner();
    }

    [Fact]
    public void LevelIsDesignedPlayedAndSaved()
    {
        FirstStart();
        host.Start("Editor");
        Place("Ball", "0.3", "0.7");
        Place("Target", "0.7", "0.3");
        Place("GravityDec", "0.5", "0.5");
        Do("call EditorMenu EditorMenu.HandleObjectClick WhiteLine", "drag 0.1 0.4 0.3 0.4");
        Do("call EditorMenu EditorMenu.HandleObjectClick GreenLine", "drag 0.1 0.2 0.3 0.2");
        Assert.Equal(new[] { DrawObjects.Ball, DrawObjects.Target, DrawObjects.GravityDec, DrawObjects.WhiteLine, DrawObjects.GreenLine }, Designed());
        Assert.Equal(Color.green, Named("lineDir").Last().GetComponent<LineRenderer>().startColor);

        Do("mouse 0.5 0.5 down", "mouse 0.5 0.5 up", "drag 0.5 0.5 0.6 0.6");
        Assert.Equal(0.6f, DesignerMode.myLevel.DrawItemsList[2].dd.centx, 3);
        Assert.Equal(0.6f, DesignerMode.myLevel.DrawItemsList[2].dd.centy, 3);

        Do("mouse 0.2 0.4 down", "mouse 0.2 0.4 up", "drag 0.1 0.4 0.15 0.5");
        DrawItem white = DesignerMode.myLevel.DrawItemsList[3];
        Assert.Equal(new[] { 0.15f, 0.5f, 0.3f, 0.4f }, new[] { white.startX, white.startY, white.endX, white.endY }.Select(v => (float)System.Math.Round(v, 3)));
        Do("call EditorMenu EditorMenu.HandleDeleteClick");
        Assert.Equal(new[] { DrawObjects.Ball, DrawObjects.Target, DrawObjects.GravityDec, DrawObjects.GreenLine }, Designed());

        Do("call EditorMenu EditorMenu.HandleHealthClick 3", "call EditorMenu EditorMenu.HandleModeClick", "wait 1300");
        Assert.False(Designer().GetisEditMode());
        Assert.Equal(1f, Time.timeScale);
        int lines = Named("lineDir").Length;
        Do("drag 0.5 0.8 0.8 0.8");
        Assert.Equal(Color.yellow, Named("lineDir").Last().GetComponent<LineRenderer>().startColor);
        Do("call EditorMenu EditorMenu.HandleModeClick");
        Assert.True(Designer().GetisEditMode());
        Assert.Equal(lines, Named("lineDir").Length);

        Do("call EditorMenu EditorMenu.HandleSaveClick");
        Level saved = LevelFile.ReadLevelFile(DataFile("1.lvl"));
        Assert.Equal("1.lvl", saved.FileName);
        Assert.Equal(3, saved.LineHealth);
        Assert.Equal(Designed(), saved.DrawItemsList.Select(d => d.type).ToArray());

        BackAndEscapeLoad("call EditorMenu EditorMenu.HandleBackClick", "PlayMenu");
    }

    [Fact]
    public void PlayAndSaveWaitForBallAndTarget()
    {
        FirstStart();
        host.Start("Editor");
        Place("Ball", "0.3", "0.7");
        Do("call EditorMenu EditorMenu.HandleModeClick", "call EditorMenu EditorMenu.HandleSaveClick");
        Assert.True(Designer().GetisEditMode());
        Assert.Empty(Directory.GetFiles(DataFile(""), "*.lvl"));
    }

    [Fact]
    public void SavedLevelIsPlayedOnTheChallengeScreenAndKeepsItsScore()
    {
        FirstStart();
        host.Start("Editor");
        Place("Ball", "0.3", "0.7");
        Place("Target", "0.7", "0.3");
        Do("call EditorMenu EditorMenu.HandleSaveClick");

        host.Start("ChallengeSelect");
        Do("call 2 LoadChallengeLevel.HandleIconClick");
        Assert.Equal("ChallengeSelect", Scene);
        Do("call 1 LoadChallengeLevel.HandleIconClick", "wait 1300", "drag 0.4 0.5 0.6 0.45");
        Assert.Equal("S1", Scene);
        Assert.Equal(Color.green, Named("lineDir").Last().GetComponent<LineRenderer>().startColor);
        Do("hit ball Target", "wait 2300");
        Assert.Equal("ChallengeSelect", Scene);
        Assert.Equal(LevelScore.Two, LevelFile.ReadLevelFile(DataFile("1.lvl")).Score);

        BackAndEscapeLoad("call ChallengeSelect ChallengeSelect.Back", "PlayMenu");
    }
}
