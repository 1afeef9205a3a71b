/*
 * Builds scene 34. After Init it adds a full-width line at y 0.9, walls at x 0 and 1 and nine
 * interior segments, then draws the target and the ball and calls Ready. GetGreenLimit returns 4.
 */
using UnityEngine;

/// <summary>
/// This is a snake puzzle
/// </summary>
public class S34 : PlayScene
{

    /// <summary>
    /// Constructor
    /// </summary>
    public S34(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange)
        : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 34;
    }

    public override void Run(object obj = null)
    {
        Init();
        lineHealth = 4;

        //box
        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat, false, 4));

        //living room
        lines.Add(du.drawlineDirect(0.004074425f, 0.7742579f, 0.4235189f, 0.7742579f, Mat, physMat, false, 4));

        lines.Add(du.drawlineDirect(0.46588f, 0.6575912f, 0.5061578f, 0.625369f, Mat, physMat, false, 4));

        // Verticals at x 0.5069 and 0.5978 run from about y 0.62 to 0.4776. Each top meets a short
        // slant, one coming from 0.4659, 0.6576 and the other going to 0.6409, 0.6543.
        lines.Add(du.drawlineDirect(0.5068522f, 0.6220356f, 0.5068522f, 0.4775912f, Mat, physMat, false, 4));

        lines.Add(du.drawlineDirect(0.5978245f, 0.6198134f, 0.5978245f, 0.4775912f, Mat, physMat, false, 4));

        lines.Add(du.drawlineDirect(0.5992133f, 0.6187022f, 0.64088f, 0.6542578f, Mat, physMat, false, 4));

        lines.Add(du.drawlineDirect(0.4714355f, 0.3342578f, 0.65963f, 0.1009245f, Mat, physMat, false, 4));

        lines.Add(du.drawlineDirect(0.4665744f, 0.65648f, 0.003472209f, 0.6564807f, Mat, physMat, false, 4));

        // This vertical at x 0.6424 starts where the right-hand slant ends and runs to y 0.8898,
        // next to the line at y 0.9.
        lines.Add(du.drawlineDirect(0.6423611f, 0.6531467f, 0.6423611f, 0.8898134f, Mat, physMat, false, 4));

        lines.Add(du.drawlineDirect(0.75f, 0.5553689f, 0.9625f, 0.3353689f, Mat, physMat, false, 4));
        
        //target
        targetDescr.centx = 0.1465278f;
        targetDescr.centy = 0.4053689f;
        targetDescr.hl = 0.04f;
        DrawTarget(targetDescr);

        //player
        ball = du.DrawCircle(0.06875f, 0.8642578f, 0.01f, 0.5f, Mat);
        
        Ready();
    }

    protected override int GetGreenLimit()
    {
        return 4;
    }
}
