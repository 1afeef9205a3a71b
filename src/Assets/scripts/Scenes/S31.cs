/*
 * Builds scene 31. After Init it adds a full-width line at y 0.9, walls at x 0 and 1, a vertical
 * at x 0.32 with shelves to its right, the target and two Bomb items, then the ball, and calls
 * Ready. GetGreenLimit returns 5.
 */
using UnityEngine;

public class S31 : PlayScene
{

    /// <summary>
    /// Constructor
    /// </summary>
    public S31(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange)
        : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 31;
    }

    public override void Run(object obj = null)
    {
        Init();
        lineHealth = 4;

        //draw box
        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat, false, 4));

        //draw bottom lines
        lines.Add(du.drawlineDirect(0.3222195f, 0.8877778f, 0.3222195f, 0.2611111f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0.3215251f, 0.1111111f, 0.8493028f, 0.1111111f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0.3263862f, 0.2622222f, 0.8444417f, 0.2622222f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0.4444417f, 0.4455556f, 0.9923584f, 0.4455556f, Mat, physMat, false, 4));

        //horizontal line
        lines.Add(du.drawlineDirect(0.3270806f, 0.63f, 0.8319417f, 0.63f, Mat, physMat, false, 4));

        //target
        targetDescr.centx = 0.4347195f;
        targetDescr.centy = 0.7977778f;
        targetDescr.hl = 0.05f;
        DrawTarget(targetDescr);

        //bombs
        DrawDescr dd = new DrawDescr();
        // The first bomb sits just above the shelf at y 0.2622, near its left end. The second, at
        // x 0.9583, sits just above the shelf at y 0.4456, near the wall at x 1.
        dd.centx = 0.3513862f;
        dd.centy = 0.3077778f;
        dd.hl = 0.02f;
        SceneItems.Add(new Bomb(dd, Mat));

        dd = new DrawDescr();
        dd.centx = 0.9583306f;
        dd.centy = 0.4888889f;
        dd.hl = 0.02f;
        SceneItems.Add(new Bomb(dd, Mat));

        //player
        ball = du.DrawCircle(0.1305528f, 0.8377778f, 0.01f, 0.5f, Mat);
        Ready();
    }

    protected override int GetGreenLimit()
    {
        return 5;
    }
}
