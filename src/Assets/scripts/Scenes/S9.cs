/*
 * Builds scene 9 with lineHealth 4 and the usual three boundary lines. It adds four plain segments
 * and thirteen more that pass true plus a number of 4, 3 or 2, then the target and ball, and calls
 * Ready. GetGreenLimit returns 1.
 */
using UnityEngine;

public class S9 : PlayScene

{
    public S9(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 9;
    }

    public override void Run(object obj = null)
    {
        // S9 does not override Init, so this unprefixed call reaches the same inherited method as
        // base.Init in the other scenes; the same holds for DrawTarget below.
        Init();
        // This is set after Init, replacing whatever Init left in lineHealth.
        lineHealth = 4;

        //bottom and side lines
        lines.Add(du.drawlineDirect(0.0f, 0.9f, 1.0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.0f, 0.1f, 0.0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1.0f, 0.1f, 1.0f, 0.9f, Mat, physMat));

        // These four segments pass no extra arguments, unlike the thirteen that follow.
        lines.Add(du.drawlineDirect(0.4680555f, 0.4533333f, 0.6055555f, 0.56f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.1270833f, 0.6866667f, 0.2152778f, 0.6344444f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.7166666f, 0.4433333f, 0.8375f, 0.54f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.1888889f, 0.4577778f, 0.2611111f, 0.3811111f, Mat, physMat));
        // From here each segment passes true and a trailing integer. The values are grouped as 4
        // (four segments), 3 (two) and 2 (five), taken as given.
        lines.Add(du.drawlineDirect(0.4597222f, 0.3033333f, 0.6229166f, 0.3333333f, Mat, physMat, true, 4));

        lines.Add(du.drawlineDirect(0.2875f, 0.5211111f, 0.4020833f, 0.5377778f, Mat, physMat, true, 4));
        lines.Add(du.drawlineDirect(0.6722222f, 0.5966667f, 0.8166667f, 0.6055555f, Mat, physMat, true, 4));
        lines.Add(du.drawlineDirect(0.8416666f, 0.7355555f, 0.8854167f, 0.7777778f, Mat, physMat, true, 4));
        lines.Add(du.drawlineDirect(0.3236111f, 0.7044445f, 0.4715278f, 0.6444445f, Mat, physMat, true, 3));
        lines.Add(du.drawlineDirect(0.07152778f, 0.4366667f, 0.2166667f, 0.53f, Mat, physMat, true, 3));

        lines.Add(du.drawlineDirect(0.1395833f, 0.2311111f, 0.2979167f, 0.2955556f, Mat, physMat, true, 2));
        lines.Add(du.drawlineDirect(0.6027778f, 0.21f, 0.7284722f, 0.2455555f, Mat, physMat, true, 2));
        lines.Add(du.drawlineDirect(0.3368056f, 0.4177778f, 0.3833333f, 0.3555555f, Mat, physMat, true, 2));
        lines.Add(du.drawlineDirect(0.6236111f, 0.4722222f, 0.7631944f, 0.3355556f, Mat, physMat, true, 2));
        lines.Add(du.drawlineDirect(0.3715278f, 0.2866666f, 0.2944444f, 0.1877778f, Mat, physMat, true, 2));

        //target
        targetDescr.centx = 0.4569444f;
        targetDescr.centy = 0.1944444f;
        targetDescr.hl = 0.05f;
        DrawTarget(targetDescr);

        // The ball starts at (0.511, 0.808), roughly above the target's x of 0.457.
        ball = du.DrawCircle(0.5111111f, 0.8077778f, 0.01f, 0.5f, Mat);

        base.Ready();
    }

    protected override int GetGreenLimit()
    {
        return 1;
    }
}
