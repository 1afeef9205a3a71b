/*
 * Builds scene 7: a top line and two side walls, one GravityDec item at (0.7, 0.5), the ball and a
 * target at (0.75, 0.8), then Ready. GetGreenLimit returns 2.
 */
using UnityEngine;

public class S7 : PlayScene
{
    public S7(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 7;
    }

    public override void Run(object obj = null)
    {
        base.Init();

        lines.Add(du.drawlineDirect(0.0f, 0.9f, 1.0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.0f, 0.1f, 0.0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1.0f, 0.1f, 1.0f, 0.9f, Mat, physMat));

        DrawDescr gd1 = new DrawDescr();
        gd1.centx = 0.7f;
        gd1.centy = 0.5f;
        gd1.hl = 0.02f;
        GravityDec g = new GravityDec(gd1, Mat);
        SceneItems.Add(g);


        // Unlike S60, the ball is created before the target; both come after Init and before
        // Ready.
        ball = du.DrawCircle(0.5f, 0.7f, 0.01f, 0.5f, Mat);

        targetDescr.centx = 0.75f;
        targetDescr.centy = 0.8f;
        targetDescr.hl = 0.05f;
        base.DrawTarget(targetDescr);

        base.Ready();
    }

    protected override int GetGreenLimit()
    {
        return 2;
    }
}
