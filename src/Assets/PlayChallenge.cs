/*
 * Builds a level scene from a Level description on top of the PlayScene base. Run calls Init,
 * takes the level's line health, adds a fixed wall line, draws every level entry, and only then
 * calls Ready, so all geometry exists before Ready runs. DrawLevel turns each DrawItem into one of
 * four things: the ball, an effect item kept in SceneItems, a line kept in lines, or the target.
 */
using System;
using UnityEngine;

public class PlayChallenge : PlayScene
{
    private Level myLevel;

    public PlayChallenge(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange, Level p_level)
        : base(p_Mat, p_physMat, p_SceneChange)
    {
        myLevel = p_level;
    }

    private void DrawLevel()
    {
        Items Item;

        foreach (DrawItem target in myLevel.DrawItemsList)
        {
            switch (target.type)
            {
                case DrawObjects.Ball:
                    // Only the entry's centre is used; the 0.01f and 0.5f arguments are the same
                    // for every level.
                    ball = du.DrawCircle(target.dd.centx, target.dd.centy, 0.01f, 0.5f, Mat);
                    break;
                case DrawObjects.Bomb:
                    Item = new Bomb(target.dd, Mat);
                    SceneItems.Add(Item);
                    break;
                case DrawObjects.GravityDec:
                    Item = new GravityDec(target.dd, Mat);
                    SceneItems.Add(Item);
                    break;
                case DrawObjects.GravityInc:
                    Item = new GravityInc(target.dd, Mat);
                    SceneItems.Add(Item);
                    break;
                case DrawObjects.GravityZero:
                    Item = new GravityZero(target.dd, Mat);
                    SceneItems.Add(Item);
                    break;
                case DrawObjects.RightWind:
                    Item = new RightWind(target.dd, Mat);
                    SceneItems.Add(Item);
                    break;
                case DrawObjects.LeftWind:
                    Item = new LeftWind(target.dd, Mat);
                    SceneItems.Add(Item);
                    break;
                case DrawObjects.LeftLine:
                    // Side walls use fixed coordinates from 0.1 to 0.9 at x = 0 or x = 1; only
                    // breakability and health come from the entry.
                    lines.Add(du.drawlineDirect(0.0f, 0.1f, 0.0f, 0.9f, Mat, physMat, target.IsBreakable, target.Health));
                    break;
                case DrawObjects.RightLine:
                    lines.Add(du.drawlineDirect(1.0f, 0.1f, 1.0f, 0.9f, Mat, physMat, target.IsBreakable, target.Health));
                    break;
                case DrawObjects.Target:
                // Both target sizes take this path. If a level lists several targets, targetDescr
                // keeps the last one.
                case DrawObjects.SmallTarget:
                    DrawTarget(target.dd);
                    targetDescr = target.dd;
                    break;
                // The five coloured line kinds are drawn the same way, from the entry's own start
                // and end points.
                case DrawObjects.WhiteLine:
                case DrawObjects.GreenLine:
                case DrawObjects.YellowLine:
                case DrawObjects.OrangeLine:
                case DrawObjects.RedLine:
                    lines.Add(du.drawlineDirect(target.startX, target.startY, target.endX, target.endY, Mat, physMat, target.IsBreakable, target.Health));
                    break;
            }
        }
    }

    override public void Run(System.Object obj = null)
    {
        Init();

        lineHealth = myLevel.LineHealth;
        // perimeter walls are drawn outside normal level order
        // bottom wall is for line deletion
        lines.Add (du.drawlineDirect (0, 0.9f, 1, 0.9f, Mat, physMat, false, 4));

        DrawLevel();
        Ready();
    }

    protected override int GetGreenLimit()
    {
        return myLevel.GreenLimit;
    }
}
