/*
 * Builds scene 3. After Init it adds a full-width line at y 0.9 and side walls at x 0 and x 1,
 * each from y 0.1 to 0.9, plus one horizontal ledge, the ball and the target, then calls Ready.
 */
using UnityEngine;

/// <summary>
/// Scene with tree verticals and one horizontal. The ball must go down
/// </summary>
public class S3 : PlayScene
{

    /// <summary>
    /// Constructor
    /// </summary>
    public S3(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange)
        : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 3;
    }

    public override void Run(object obj = null)
    {
        // Unlike the other scenes here, Run never sets lineHealth, so it keeps whatever value Init
        // or the base class leaves.
        Init();
        
        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0f, 0.1f,  0f, 0.9f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect( 1f, 0.1f,  1f, 0.9f, Mat, physMat, false, 4));
        
        //horizontal
        lines.Add(du.drawlineDirect(0.6f, 0.45f, 0.8f, 0.45f, Mat, physMat, false, 4));
        
        //player
        ball = du.DrawCircle(0.5f, 0.7f, 0.01f, 0.5f, Mat);
        
        //target
        targetDescr.centx = 0.8f;
        targetDescr.centy = 0.15f;
        targetDescr.hl = 0.05f;
        DrawTarget(targetDescr);
        
        Ready();
    }

    protected override int GetGreenLimit()
    {
        return 1;
    }
}
