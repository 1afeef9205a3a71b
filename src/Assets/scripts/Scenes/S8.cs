/*
 * Builds scene 8: the same three boundary lines as S7, three sloped segments, a target, one
 * GravityInc item and the ball, then Ready. GetGreenLimit returns 1.
 */
using UnityEngine;

public class S8 : PlayScene
{
    public S8(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 8;
    }

    public override void Run(object obj = null)
    {
        base.Init();
        lines.Add(du.drawlineDirect(0.0f, 0.9f, 1.0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1.0f, 0.1f, 1.0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.0f, 0.1f, 0.0f, 0.9f, Mat, physMat));

        // The three segments step downward left to right, from y 0.428 at x 0.321 to y 0.160 at x
        // 0.699. Gaps are left between them, e.g. x 0.474 to 0.531.
        lines.Add(du.drawlineDirect(0.3208333f, 0.4277821f, 0.4743056f, 0.3988932f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.53125f, 0.3600043f, 0.6361111f, 0.2944488f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.6465278f, 0.2655599f, 0.6986111f, 0.1600043f, Mat, physMat));

        targetDescr.centx = 0.6888889f;
        targetDescr.centy = 0.5611154f;
        targetDescr.hl = 0.05f;
        base.DrawTarget(targetDescr);

        // The GravityInc centre (0.123, 0.760) has nearly the ball's x (0.121) and is about 0.09
        // lower in y than the ball's start.
        DrawDescr gd1 = new DrawDescr();
        gd1.centx = 0.1229167f;
        gd1.centy = 0.7600043f;
        gd1.hl = 0.02f;
        SceneItems.Add(new GravityInc(gd1, Mat));

        ball = du.DrawCircle(0.1208333f, 0.8533376f, 0.01f, 0.5f, Mat);
        base.Ready();
    }

    protected override int GetGreenLimit()
    {
        return 1;
    }
}
