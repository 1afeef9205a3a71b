/*
 * Builds scene 26. After Init it adds a full-width line at y 0.9 and four stepped pairs of
 * segments, each a slope followed by a flat piece, then places the target and ball and calls Ready
 * last.
 */
using UnityEngine;

public class S26 : PlayScene
{

    /// <summary>
    /// Constructor
    /// </summary>
    public S26(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange)
        : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 26;
    }

    public override void Run(object obj = null)
    {
        Init();
        lineHealth = 4;

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat, false, 4));

        //lines are falling - first line
        lines.Add(du.drawlineDirect(0.06874728f, 0.8122222f, 0.1701362f, 0.6677778f, Mat, physMat, false, 4));
        // The flat pieces pass true where the slopes pass false. Each step starts almost where the
        // previous slope ends, e.g. 0.1701362, 0.6677778 and 0.1701362, 0.6688889. Only the first
        // slope passes 4 as its last argument; the rest pass 2.
        lines.Add(du.drawlineDirect(0.1701362f, 0.6688889f, 0.3069417f, 0.6688889f, Mat, physMat, true, 2));
        
        //second line
        lines.Add(du.drawlineDirect(0.3083306f, 0.6644444f, 0.4138862f, 0.5155556f, Mat, physMat, false, 2));
        lines.Add(du.drawlineDirect(0.4159695f, 0.5155556f, 0.5687473f, 0.5155556f, Mat, physMat, true, 2));
        
        //third line
        lines.Add(du.drawlineDirect(0.5687473f, 0.5133333f, 0.7055528f, 0.3733333f, Mat, physMat, false, 2));
        lines.Add(du.drawlineDirect(0.7062473f, 0.3744445f, 0.8555529f, 0.3744445f, Mat, physMat, true, 2));

        //last line
        lines.Add(du.drawlineDirect(0.8555529f, 0.37f, 0.9958306f, 0.27f, Mat, physMat, false, 2));
        // This flat piece runs leftward at y 0.8111 from x 0.0694, the upper end of the first
        // slope, to x 0.0028, next to the left edge.
        lines.Add(du.drawlineDirect(0.06944174f, 0.8111111f, 0.002775073f, 0.8111111f, Mat, physMat, true, 2));
        
        //target
        targetDescr.centx = 0.3486111f;
        targetDescr.centy = 0.3244444f;
        targetDescr.hl = 0.04f;
        DrawTarget(targetDescr);

        //player
        ball = du.DrawCircle(0.3791667f, 0.8611111f, 0.01f, 0.5f, Mat);
        Ready();
    }

    protected override int GetGreenLimit()
    {
        return 5;
    }
}
