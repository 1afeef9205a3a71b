/*
 * Builds scene 30 from the same segments, target and ball as S28 and S29. It adds six segments
 * that pass 42 as their last argument and one GravityDec item, then calls Ready. lineHealth is set
 * to 1 where the neighbouring scenes set 4, and GetGreenLimit returns 3.
 */
using UnityEngine;

/// <summary>
/// Second trap
/// </summary>
public class S30 : PlayScene
{

    /// <summary>
    /// Constructor
    /// </summary>
    public S30(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange)
        : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 30;
    }

    public override void Run(object obj = null)
    {
        Init();
        lineHealth = 1;

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat, false, 4));

        lines.Add(du.drawlineDirect(0.7958225f, 0.4522222f, 0.7958225f, 0.3422222f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0.8798503f, 0.4477778f, 0.8798503f, 0.3433333f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0.7986003f, 0.3433333f, 0.7305447f, 0.2766666f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0.8805447f, 0.3422222f, 0.9465169f, 0.28f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0.7291558f, 0.28f, 0.7291558f, 0.02555555f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0.9465169f, 0.2788889f, 0.9465169f, 0.02333334f, Mat, physMat, false, 4));

        //target - it is a baddie
        targetDescr.centx = 0.8347114f;
        targetDescr.centy = 0.2655599f;
        targetDescr.hl = 0.05f;
        DrawTarget(targetDescr);

        //player
        ball = du.DrawCircle(0.1958225f, 0.8588932f, 0.01f, 0.5f, Mat);

        //draw drawing
        lines.Add(du.drawlineDirect(0.7944444f, 0.63f, 0.7944444f, 0.7311111f, Mat, physMat, false, 42));
        lines.Add(du.drawlineDirect(0.8805556f, 0.6288889f, 0.8805556f, 0.7277778f, Mat, physMat, false, 42));
        lines.Add(du.drawlineDirect(0.8791667f, 0.7255555f, 0.9347222f, 0.8211111f, Mat, physMat, false, 42));
        lines.Add(du.drawlineDirect(0.9340278f, 0.8177778f, 0.9340278f, 0.8866667f, Mat, physMat, false, 42));
        lines.Add(du.drawlineDirect(0.7951389f, 0.73f, 0.5055556f, 0.73073f, Mat, physMat, false, 42));
        lines.Add(du.drawlineDirect(0.5090278f, 0.73f, 0.4680555f, 0.79f, Mat, physMat, false, 42));

        //gravity dec
        DrawDescr dd = new DrawDescr();
        // The GravityDec item sits at 0.4306, 0.7211, just left of that last short piece.
        dd.centx = 0.4305556f;
        dd.centy = 0.7211155f;
        dd.hl = 0.02f;
        SceneItems.Add(new GravityDec(dd, Mat));

        Ready();
    }

    protected override int GetGreenLimit()
    {
        return 3;
    }
}
