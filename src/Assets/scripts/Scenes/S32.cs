/*
 * Builds scene 32. After Init it adds a full-width line at y 0.9, walls at x 0 and 1 and a split
 * divider at x 0.3799. It places two LeftWind items, the ball, two ledges, the target and one
 * segment passed true, then calls Ready. GetGreenLimit returns 3.
 */
using UnityEngine;

/// <summary>
/// Scene with vertical lins wind
/// </summary>
public class S32 : PlayScene
{

    /// <summary>
    /// Constructor
    /// </summary>
    public S32(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange)
        : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 32;
    }

    public override void Run(object obj = null)
    {
        Init();
        lineHealth = 4;

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat, false, 4));

        lines.Add(du.drawlineDirect(0.3798584f, 0.04333767f, 0.3798584f, 0.4288932f, Mat, physMat, false, 4));

        // The divider's two pieces leave an opening from y 0.4289 to 0.5511, about 0.12 high. Both
        // LeftWind items sit left of it near x 0.29, at y 0.5733 and 0.4144.
        lines.Add(du.drawlineDirect(0.3798584f, 0.5511155f, 0.3798584f, 0.8922266f, Mat, physMat, false, 4));

        //wind
        DrawDescr dd = new DrawDescr();
        dd.centx = 0.2909695f;
        dd.centy = 0.5733377f;
        dd.hl = 0.02f;
        SceneItems.Add(new LeftWind(dd, Mat));

        dd = new DrawDescr();
        dd.centx = 0.2868028f;
        dd.centy = 0.4144488f;
        dd.hl = 0.02f;
        SceneItems.Add(new LeftWind(dd, Mat));

        ball = du.DrawCircle(0.1256917f, 0.8344488f, 0.01f, 0.5f, Mat);

        //draw walk
        lines.Add(du.drawlineDirect(0.3826362f, 0.5544488f, 0.6118028f, 0.5544488f, Mat, physMat, false, 4));
        // The two ledges near y 0.555 leave a gap from x 0.6118 to 0.6986, about 0.087 wide.
        lines.Add(du.drawlineDirect(0.6986084f, 0.5555599f, 0.9951362f, 0.5555599f, Mat, physMat, false, 4));

        //target
        targetDescr.centx = 0.4680528f;
        targetDescr.centy = 0.7911155f;
        targetDescr.hl = 0.05f;
        DrawTarget(targetDescr);

        //move down
        lines.Add(du.drawlineDirect(0.3833306f, 0.3200043f, 0.996525f, 0.3200043f, Mat, physMat, true, 4));

        Ready();

    }

    protected override int GetGreenLimit()
    {
        return 3;
    }
}
