/*
 * Plays levels through the host's text commands and checks scoring, losing, resets, line wear,
 * items, power-ups and how numbers and targets are drawn as segments. Most tests call FirstStart
 * so a fresh save exists, then PlayLevel to reach the running S1 scene. They then drive it with
 * drag, hit, call and wait commands and read results back from scene objects, Time.timeScale and
 * the SaveFile singleton. WinLevelOne bundles a full win of level 1 with a chosen line count, so
 * the star tests differ only in that count. ScreenFraction turns segment endpoints into rounded
 * screen fractions so they can be compared exactly.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : HostTest
{
    // level 1: the ball falls at (0.5, 0.7), the target stands at (0.8, 0.6); green limit 1, yellow 3
    private void WinLevelOne(int lines)
    {
        // PlayLevel returns only once the ready pause is over, so the drags below are taken while
        // the level runs.
        PlayLevel(1);
        for (int i = 0; i < lines; i++)
        {
            // Each drag goes from (0.55, y) to (0.9, 0.45), with y starting at 0.5 and dropping
            // 0.05 per line; the invariant culture keeps the decimal point a dot in the command
            // text whatever the machine's locale.
            Do("drag 0.55 " + (0.5f - i * 0.05f).ToString(System.Globalization.CultureInfo.InvariantCulture) + " 0.9 0.45");
        }
        // The HUD counter must equal the number of drags, so each drag made exactly one line.
        Assert.Equal(lines.ToString(), TextOf("LinesCount"));
        // The contact is reported directly rather than letting the ball fall; one frame lets the
        // destroyed ball and target disappear before the Find checks.
        Do("hit ball Target", "frames 1");
        Assert.Null(GameObject.Find("ball"));
        Assert.Null(GameObject.Find("Target"));
        Assert.Contains("PS playing", host.Show());
        // 2300 ms covers the delay between the win and the return to level select.
        Do("wait 2300");
        Assert.Equal("LevelSelect", Scene);
    }

    [Fact]
    public void WinningLevelOneScoresOpensTheNextAndSaves()
    {
        FirstStart();
        WinLevelOne(1);

        // One line is within green limit 1, so the level gets three stars; level 2 (index 1)
        // becomes none, meaning open, while level 3 stays locked.
        Assert.Equal(LevelScore.Three, SaveFile.GetInstance().SaveObj.Scores[0]);
        Assert.Equal(LevelScore.none, SaveFile.GetInstance().SaveObj.Scores[1]);
        Assert.Equal(LevelScore.locked, SaveFile.GetInstance().SaveObj.Scores[2]);
        // Rereading from disk shows the score was written to the file and not only held in memory.
        SaveFile.GetInstance().CheckGameFile(60);
        Assert.Equal(LevelScore.Three, SaveFile.GetInstance().SaveObj.Scores[0]);
        Assert.Equal(LevelScore.Three, PlayData.GetInstance().LastScore.Score);
    }

    [Fact]
    public void StarsFollowTheGreenLimitAndTheBestIsKept()
    {
        FirstStart();
        // Traced: 4 lines exceed yellow limit 3, giving One; 2 lines are within 3, giving Two; 4
        // lines again give One for that run, as LastScore shows, but the saved best stays Two.
        WinLevelOne(4);
        Assert.Equal(LevelScore.One, SaveFile.GetInstance().SaveObj.Scores[0]);
        WinLevelOne(2);
        Assert.Equal(LevelScore.Two, SaveFile.GetInstance().SaveObj.Scores[0]);
        WinLevelOne(4);
        Assert.Equal(LevelScore.Two, SaveFile.GetInstance().SaveObj.Scores[0]);
        Assert.Equal(LevelScore.One, PlayData.GetInstance().LastScore.Score);
    }

    [Fact]
    public void BallOffTheScreenLosesAndOpensNothing()
    {
        FirstStart();
        PlayLevel(1);
        // Moving the ball just below the bottom edge ends the level at once, with no wait; the
        // score and the next level are left unchanged.
        Do("move ball 0.5 -0.05");
        Assert.Equal("LevelSelect", Scene);
        Assert.Equal(LevelScore.none, SaveFile.GetInstance().SaveObj.Scores[0]);
        Assert.Equal(LevelScore.locked, SaveFile.GetInstance().SaveObj.Scores[1]);
    }

    [Fact]
    public void ResetRestartsTheLevelAndBackLeavesIt()
    {
        FirstStart();
        PlayLevel(1);
        Do("drag 0.55 0.5 0.9 0.45");
        // Level 1 has three lineDir objects of its own, and the drag adds a fourth.
        Assert.Equal(4, Named("lineDir").Length);
        Do("call Camera HUD.HandleResetClick");
        Assert.Equal("S1", Scene);
        Assert.Equal("0", TextOf("LinesCount"));
        // Reset removes the drawn line and zeroes the counter, leaving one ball; timeScale 0 shows
        // the level is back at its ready pause.
        Assert.Equal(3, Named("lineDir").Length);
        Assert.Single(Named("ball"));
        Assert.Equal(0f, Time.timeScale);

        Do("call Camera HUD.HandleBackClick");
        Assert.Equal("LevelSelect", Scene);
    }

    [Fact]
    public void DrawnLinesWearOutColourByColourAndBreak()
    {
        FirstStart();
        PlayLevel(1);
        Do("drag 0.55 0.5 0.9 0.45");
        // The line just drawn is the last lineDir in the engine's object list.
        GameObject line = Named("lineDir").Last();
        GameObject ball = GameObject.Find("ball");
        List<Color> colours = new List<Color> { line.GetComponent<LineRenderer>().startColor };
        for (int i = 0; i < 3; i++)
        {
            // Each reported contact moves the line one step along green, yellow, the yellow-red
            // midpoint and red.
            Engine.ReportContact(ball, line);
            colours.Add(line.GetComponent<LineRenderer>().startColor);
        }
        Assert.Equal(new[] { Color.green, Color.yellow, Color.Lerp(Color.yellow, Color.red, 0.5f), Color.red }, colours);
        // The fourth contact breaks the line; after a frame it compares equal to null through the
        // engine object's == operator, and the count falls back to the level's three.
        Engine.ReportContact(ball, line);
        Do("frames 1");
        Assert.True(line == null);
        Assert.Equal(3, Named("lineDir").Length);
    }

    [Fact]
    public void ItemsChangeTheBallsGravityAndPushIt()
    {
        FirstStart();
        // Level 33 has items. Each hit sets the gravity scale rather than scaling it: heavy 5,
        // light 1, iconrandom 0 in this run; left sets the x velocity to -10 and right sets it to
        // 0.
        PlayLevel(33);
        Rigidbody2D body = GameObject.Find("ball").GetComponent<Rigidbody2D>();
        Do("hit ball iconheavy");
        Assert.Equal(5f, body.gravityScale);
        Do("hit ball iconlight");
        Assert.Equal(1f, body.gravityScale, 3);
        Do("hit ball iconrandom");
        Assert.Equal(0f, body.gravityScale);
        Do("hit ball iconleft");
        Assert.Equal(-10f, body.velocity.x);
        Do("hit ball iconright");
        Assert.Equal(0f, body.velocity.x);
        // After these items the ball is halfway between green and white, the level still runs and
        // the ball is not marked as hit.
        Assert.Equal(Color.Lerp(Color.green, Color.white, 0.5f), GameObject.Find("ball").GetComponent<LineRenderer>().startColor);
        Assert.Equal("S1", Scene);
        Assert.False(GameObject.Find("ball").GetComponent<BallColl>().GetIsHit());
    }

    [Fact]
    public void BombLoses()
    {
        FirstStart();
        PlayLevel(33);
        // Items are counted by their ItemColl component, so the bomb must remove exactly one.
        int items = Engine.Objects().Count(o => o.GetComponent<ItemColl>() != null);
        Do("hit ball iconbomb", "frames 1");
        Assert.Null(GameObject.Find("ball"));
        Assert.Equal(items - 1, Engine.Objects().Count(o => o.GetComponent<ItemColl>() != null));
        Assert.Contains("PSBomb playing", host.Show());
        Do("wait 2300");
        Assert.Equal("LevelSelect", Scene);
        // Indices 32 and 33 are levels 33 and 34: after the loss the score stays none and the next
        // level stays locked.
        Assert.Equal(LevelScore.none, SaveFile.GetInstance().SaveObj.Scores[32]);
        Assert.Equal(LevelScore.locked, SaveFile.GetInstance().SaveObj.Scores[33]);
    }

    [Fact]
    public void PowerUpsCountDownAndAreRefusedWhenEmpty()
    {
        // The freeze stock is set to 0 before the level starts, so the freeze click is refused and
        // the time scale stays 1.
        FirstStart().PowerUpFreeze = 0;
        PlayLevel(1);
        Do("call Camera HUD.HandleFreezeClick");
        Assert.Equal(1f, Time.timeScale);

        // Slow motion applies after one frame at scale 0.3 and uses up its single charge.
        Do("call Camera HUD.HandleSlowMotionClick", "frames 1");
        Assert.Equal(0.3f, Time.timeScale);
        Assert.Equal("0", TextOf("SlowMotionCount"));

        CircleCollider2D ball = GameObject.Find("ball").GetComponent<CircleCollider2D>();
        float radius = ball.radius;
        // Enlarge triples the collider radius; the second click, with no charge left, leaves it as
        // is. Both are compared to 3 decimals.
        Do("call Camera HUD.HandleEnlargeClick");
        Assert.Equal(3 * radius, ball.radius, 3);
        Do("call Camera HUD.HandleEnlargeClick");
        Assert.Equal(3 * radius, ball.radius, 3);
        Assert.Equal(new[] { 0, 0, 0 }, new[] { SaveFile.GetInstance().SaveObj.PowerUpFreeze, SaveFile.GetInstance().SaveObj.PowerUpSlowMotion, SaveFile.GetInstance().SaveObj.PowerupEnlarge });
        Assert.Equal("0", TextOf("EnlargeCount"));
    }

    [Fact]
    public void FreezeEndsAfterFiveSecondsAndTheBallTurnsWhite()
    {
        FirstStart();
        PlayLevel(1);
        LineRenderer ball = GameObject.Find("ball").GetComponent<LineRenderer>();
        // Freeze stops time and turns the ball cyan; after a 5200 ms wait the scale is back at 1
        // and the ball is white.
        Do("call Camera HUD.HandleFreezeClick", "frames 1");
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(Color.cyan, ball.startColor);
        Do("wait 5200");
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(Color.white, ball.startColor);
    }

    [Fact]
    public void NumbersAndTargetsAreDrawnAsSegments()
    {
        // A scene is loaded first because ScreenFraction projects through Camera.main.
        host.Start("PlayMenu");
        DrawDescr dd = new DrawDescr();
        dd.centx = 0.5f;
        dd.centy = 0.5f;
        dd.hl = 0.02f;
        DrawLineUtl du = new DrawLineUtl();

        // With centre (0.5, 0.5) and hl 0.02, the number 12 gives six segments. The first runs
        // vertically from y 0.52 to 0.48 at x 0.5, that is centy plus and minus hl, and the next
        // starts 0.03 to the right. centx is still 0.5 afterwards, so the call does not shift the
        // caller's descriptor.
        List<DrawLineBase> number = du.DrawLineCounterNumber(12, dd, null);
        Assert.Equal(6, number.Count);
        Assert.Equal(new Vector2(0.5f, 0.52f), ScreenFraction(number[0], true));
        Assert.Equal(new Vector2(0.5f, 0.48f), ScreenFraction(number[0], false));
        Assert.Equal(new Vector2(0.53f, 0.52f), ScreenFraction(number[1], true));
        Assert.Equal(0.5f, dd.centx);

        List<DrawLineBase> target = du.DrawTarget(dd, null);
        Assert.Equal(4, target.Count);
        // The target's endpoints are compared as a set, so segment order and direction do not
        // matter; they must be exactly the four corners at centre plus or minus 0.02.
        HashSet<Vector2> corners = new HashSet<Vector2>(target.SelectMany(l => new[] { ScreenFraction(l, true), ScreenFraction(l, false) }));
        Assert.Equal(new HashSet<Vector2> { new Vector2(0.48f, 0.52f), new Vector2(0.52f, 0.52f), new Vector2(0.48f, 0.48f), new Vector2(0.52f, 0.48f) }, corners);
    }

    private static Vector2 ScreenFraction(DrawLineBase line, bool first)
    {
        // The cast requires every segment to be a DrawLineDir; any other kind throws
        // InvalidCastException.
        DrawLineDir dir = (DrawLineDir)line;
        Vector3 p = Camera.main.WorldToScreenPoint(first ? dir.GetPoint1() : dir.GetPoint2());
        // Rounding to three decimals absorbs float error from the projection, so exact Vector2
        // equality works.
        return new Vector2((float)System.Math.Round(p.x / Screen.width, 3), (float)System.Math.Round(p.y / Screen.height, 3));
    }
}
