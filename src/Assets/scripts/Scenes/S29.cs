/*
 * Builds scene 29 from the same line at y 0.9, left wall and six segments around the target as
 * S28, with the same target and ball positions. It then adds seven more segments before calling
 * Ready, so the later lines also exist before Ready runs. GetGreenLimit again returns 2.
 */
using UnityEngine;

/// <summary>
/// First trap
/// </summary>
public class S29 : PlayScene
{

    /// <summary>
    /// Constructor
    /// </summary>
    public S29(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange)
        : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 29;
    }

    public override void Run(object obj = null)
    {
        Init();
        lineHealth = 4;
        
        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat, false, 4));

        lines.Add(du.drawlineDirect(0.7958225f, 0.4522222f, 0.7958225f, 0.3422222f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0.8798503f, 0.4477778f, 0.8798503f, 0.3433333f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0.7986003f, 0.3433333f, 0.7305447f, 0.2766666f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0.8805447f, 0.3422222f, 0.9465169f, 0.28f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0.7291558f, 0.28f, 0.7291558f, 0.02555555f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0.9465169f, 0.2788889f, 0.9465169f, 0.02333334f, Mat, physMat, false, 4));

        //target  - this is the baddie!
        targetDescr.centx = 0.8347114f;
        targetDescr.centy = 0.2655599f;
        targetDescr.hl = 0.05f;
        DrawTarget(targetDescr);

        //player
        ball = du.DrawCircle(0.1958225f, 0.8588932f, 0.01f, 0.5f, Mat);

        //draw drawings
        lines.Add(du.drawlineDirect(0.7923611f, 0.4477821f, 0.5097222f, 0.4477821f, Mat, physMat, false, 41));
        lines.Add(du.drawlineDirect(0.5125f, 0.4477778f, 0.4409722f, 0.5511111f, Mat, physMat, false, 41));
        lines.Add(du.drawlineDirect(0.4423611f, 0.5477778f, 0.3333333f, 0.5477778f, Mat, physMat, false, 41));
        lines.Add(du.drawlineDirect(0.3319444f, 0.6866667f, 0.4451389f, 0.6866667f, Mat, physMat, false, 41));
        lines.Add(du.drawlineDirect(0.4451389f, 0.6888889f, 0.51875f, 0.8077778f, Mat, physMat, false, 41));
        lines.Add(du.drawlineDirect(0.51875f, 0.8077778f, 0.8090278f, 0.8077778f, Mat, physMat, false, 41));
        lines.Add(du.drawlineDirect(0.8090278f, 0.8088889f, 0.8090278f, 0.8911111f, Mat, physMat, false, 41));

        Ready();
    }

    protected override int GetGreenLimit()
    {
        return 2;
    }
}
