/*
 * Builds scene 27. After Init it adds a full-width line at y 0.9 and four separate segments. It
 * places four LeftWind items in a column near x 0.14 and three RightWind items in a column near x
 * 0.69, then draws the target and ball and calls Ready. Every line here passes false and 4, and
 * GetGreenLimit returns 1.
 */
using UnityEngine;

/// <summary>
/// Wind blows to the right, then to the leftx, lines are allways falling down
/// </summary>
public class S27 : PlayScene
{

    /// <summary>
    /// Constructor
    /// </summary>
    public S27(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange)
        : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 27;
    }

    public override void Run(object obj = null)
    {
        Init();
        lineHealth = 4;

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat, false, 4));

        //lines are falling - first line
        lines.Add(du.drawlineDirect(0.4736084f, 0.72f, 0.3159695f, 0.5911111f, Mat, physMat, false, 4));
        //second
        lines.Add(du.drawlineDirect(0.2111084f, 0.4977778f, 0.4034695f, 0.2044444f, Mat, physMat, false, 4));
        //third
        lines.Add(du.drawlineDirect(0.410414f, 0.21f, 0.5854139f, 0.2033333f, Mat, physMat, false, 4));
        //last
        lines.Add(du.drawlineDirect(0.4833306f, 0.7122222f, 0.6187473f, 0.4088889f, Mat, physMat, false, 4));

        //Wind to the right
        DrawDescr dd = new DrawDescr();
        // Each item gets a newly created DrawDescr holding its centre (centx, centy) and hl. The
        // wind columns keep hl at 0.02 and vary mainly centy, from 0.8178 to 0.3878 in this
        // column.
        dd.centx = 0.1381917f;
        dd.centy = 0.8177778f;
        dd.hl = 0.02f;
        SceneItems.Add(new LeftWind(dd, Mat));

        dd = new DrawDescr();
        dd.centx = 0.141664f;
        dd.centy = 0.6877778f;
        dd.hl = 0.02f;
        SceneItems.Add(new LeftWind(dd, Mat));

        dd = new DrawDescr();
        dd.centx = 0.1430528f;
        dd.centy = 0.5455555f;
        dd.hl = 0.02f;
        SceneItems.Add(new LeftWind(dd, Mat));

        dd = new DrawDescr();
        dd.centx = 0.1430528f;
        dd.centy = 0.3877778f;
        dd.hl = 0.02f;
        SceneItems.Add(new LeftWind(dd, Mat));

        //Wind to the left
        dd = new DrawDescr();
        dd.centx = 0.6895806f;
        dd.centy = 0.8155556f;
        dd.hl = 0.02f;
        SceneItems.Add(new RightWind(dd, Mat));

        dd = new DrawDescr();
        dd.centx = 0.6881917f;
        dd.centy = 0.6722222f;
        dd.hl = 0.02f;
        SceneItems.Add(new RightWind(dd, Mat));

        dd = new DrawDescr();
        dd.centx = 0.6812473f;
        dd.centy = 0.5144445f;
        dd.hl = 0.02f;
        SceneItems.Add(new RightWind(dd, Mat));

        //target
        targetDescr.centx = 0.7055528f;
        targetDescr.centy = 0.2466667f;
        // The target uses hl 0.03, while most of the other scenes here use 0.04 or 0.05.
        targetDescr.hl = 0.03f;
        DrawTarget(targetDescr);

        //player
        ball = du.DrawCircle(0.3624973f, 0.8555555f, 0.01f, 0.5f, Mat);
        Ready();
    }

    protected override int GetGreenLimit()
    {
        return 1;
    }
}
