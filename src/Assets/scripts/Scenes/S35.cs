/*
 * Builds scene 35. After Init it adds a full-width line at y 0.9 and six segments that spread to
 * both sides from a shared point near 0.468, 0.54; the second segment on each side is passed true.
 * It then draws the target and ball and calls Ready. GetGreenLimit returns 8, the highest value
 * among these scenes.
 */
using UnityEngine;

public class S35 : PlayScene
{

    /// <summary>
    /// Constructor
    /// </summary>
    public S35(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange)
        : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 35;
    }

    public override void Run(object obj = null)
    {
        Init();
        lineHealth = 4;

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat, false, 4));

        //lines are falling - first line
        lines.Add(du.drawlineDirect(0.4673584f, 0.5411111f, 0.5840251f, 0.3766667f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0.5840251f, 0.3766667f, 0.7368028f, 0.3211111f, Mat, physMat, true, 4));
        //second
        lines.Add(du.drawlineDirect(0.7361084f, 0.32f, 0.8868029f, 0.14f, Mat, physMat, false, 4));
        //third
        lines.Add(du.drawlineDirect(0.4687473f, 0.5388889f, 0.3256917f, 0.3755555f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0.325f, 0.3722222f, 0.1548611f, 0.2711111f, Mat, physMat, true, 4));
        //last
        lines.Add(du.drawlineDirect(0.1548611f, 0.2677778f, 0.0236111f, 0.1211111f, Mat, physMat, false, 4));

//target
        targetDescr.centx = 0.4583333f;
        // The target at 0.4583, 0.4022 is close in x to that shared point and about 0.14 lower in
        // y.
        targetDescr.centy = 0.4022222f;
        targetDescr.hl = 0.03f;
        DrawTarget(targetDescr);

//player
        ball = du.DrawCircle(0.3854167f, 0.8466667f, 0.01f, 0.5f, Mat);
        Ready();
    }

    protected override int GetGreenLimit()
    {
        return 8;
    }
}
