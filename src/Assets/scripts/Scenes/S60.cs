/*
 * Builds scene 60 when Run is called, with every coordinate between 0 and 1. After base Init it
 * sets lineHealth to 2 and adds segments to the inherited lines list. It then places the target,
 * adds four LeftWind items to SceneItems, creates the ball and calls Ready last. GetGreenLimit
 * supplies the scene's own value of 6 to PlayScene.
 */
using UnityEngine;

public class S60 : PlayScene
{
    public S60(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        // The constructor only fixes the scene number; material, physics material and callback go
        // straight to PlayScene.
        SceneID = 60;
    }

    /// <summary>
    /// The order matters because Ready comes only after every line, item, target and the ball
    /// exist. Init comes first, ahead of any field this method sets.
    /// </summary>
    public override void Run(object obj = null)
    {
        base.Init();
        // This is set after Init, so whatever Init leaves in lineHealth is replaced by 2.
        lineHealth = 2;

        // This single full-width line at y 0.9 is the only boundary here; unlike S7, S8 and S9
        // there are no side lines.
        lines.Add(du.drawlineDirect(0.0f, 0.9f, 1.0f, 0.9f, Mat, physMat));

        // These two segments form an L: a drop at x≈0.237 from y 0.288 to 0.131, then a run along
        // y≈0.132 to x≈0.802. Their ends nearly meet (0.2368 against 0.2382) but are not equal.
        lines.Add(du.drawlineDirect(0.2368028f, 0.2877778f, 0.2368028f, 0.1311111f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.2381917f, 0.1322266f, 0.8020806f, 0.1322266f, Mat, physMat));

        // This rise toward the central shelf pairs a plain segment with one that passes an extra
        // true argument.
        lines.Add(du.drawlineDirect(0.2361084f, 0.2855599f, 0.3534695f, 0.2900043f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.3548584f, 0.2911111f, 0.4499973f, 0.4177778f, Mat, physMat, true));

        // The flat top at y≈0.4167 spans x 0.453 to 0.639, then a descent to (0.735, 0.298) also
        // passes true.
        lines.Add(du.drawlineDirect(0.4527751f, 0.4166667f, 0.6388862f, 0.4166667f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.6402751f, 0.4166667f, 0.7347195f, 0.2977778f, Mat, physMat, true));

        // These close the right side: a short flat at y≈0.299, then a drop at x≈0.804 down to y
        // 0.134, near the right end of the long bottom run.
        lines.Add(du.drawlineDirect(0.735414f, 0.2988889f, 0.8034695f, 0.2988889f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.8041639f, 0.2966666f, 0.8041639f, 0.1344444f, Mat, physMat));

        // Seven short segments trace a curve from (0.278, 0.144) down to a low of y≈0.087 and back
        // up to (0.371, 0.143). The segments approximate an arc rather than meeting exactly.
        lines.Add(du.drawlineDirect(0.2777751f, 0.1444445f, 0.2784695f, 0.1222222f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.2805528f, 0.12f, 0.2923584f, 0.09999999f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.2944417f, 0.09888887f, 0.316664f, 0.08777779f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.3180528f, 0.08888888f, 0.335414f, 0.08666667f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.3388862f, 0.08666667f, 0.3583306f, 0.09555554f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.3590251f, 0.09777778f, 0.3680528f, 0.1133333f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.3680528f, 0.1155556f, 0.3708306f, 0.1433333f, Mat, physMat));

        // These six segments continue from both ends of the curve above up to y≈0.197, roughly
        // closing a loop. A small gap remains between (0.340, 0.190) and (0.344, 0.189).
        lines.Add(du.drawlineDirect(0.2784695f, 0.1511111f, 0.2874973f, 0.1722222f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.2895806f, 0.1733333f, 0.3020806f, 0.1888889f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.3048584f, 0.1911111f, 0.3201362f, 0.1966666f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.3215251f, 0.1944444f, 0.3402751f, 0.19f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.3715251f, 0.1433333f, 0.3631917f, 0.1688888f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.3624973f, 0.17f, 0.3444417f, 0.1888889f, Mat, physMat));

        // Fifteen segments outline a second loop spanning x 0.686–0.770 and y 0.081–0.193,
        // starting and ending near (0.769, 0.14).
        lines.Add(du.drawlineDirect(0.7687473f, 0.1411111f, 0.7701362f, 0.1233333f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.7694417f, 0.1233333f, 0.7597195f, 0.1044444f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.7597195f, 0.1033333f, 0.7534695f, 0.09444445f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.7506917f, 0.09333333f, 0.7368028f, 0.08222222f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.735414f, 0.0811111f, 0.7083306f, 0.0811111f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.7076362f, 0.08555555f, 0.6895806f, 0.1033333f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.6909695f, 0.1066667f, 0.6861084f, 0.1311111f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.6868029f, 0.1288889f, 0.6923584f, 0.1566667f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.6923584f, 0.1588889f, 0.7020806f, 0.1777778f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.7013862f, 0.1788889f, 0.716664f, 0.1933333f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.7173584f, 0.1911111f, 0.7333306f, 0.1933333f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.7347195f, 0.1911111f, 0.7472195f, 0.1855556f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.746525f, 0.1822222f, 0.7583306f, 0.17f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.7583306f, 0.1677778f, 0.7638862f, 0.1588889f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.7659695f, 0.1544445f, 0.7694417f, 0.14f, Mat, physMat));

        // targetDescr is an inherited field filled in place before DrawTarget. Here hl is 0.04,
        // against 0.05 in the other scenes shown.
        targetDescr.centx = 0.5437473f;
        targetDescr.centy = 0.2611111f;
        targetDescr.hl = 0.04f;
        base.DrawTarget(targetDescr);

        // gd1 is reassigned with a new DrawDescr before each of the four LeftWind items, so each
        // gets its own centre. All four use hl 0.02.
        DrawDescr gd1 = new DrawDescr();
        gd1.centx = 0.2638862f;
        gd1.centy = 0.5311111f;
        gd1.hl = 0.02f;
        SceneItems.Add(new LeftWind(gd1, Mat));

        gd1 = new DrawDescr();
        gd1.centx = 0.7284695f;
        gd1.centy = 0.5222222f;
        gd1.hl = 0.02f;
        SceneItems.Add(new LeftWind(gd1, Mat));

        gd1 = new DrawDescr();
        gd1.centx = 0.5284695f;
        gd1.centy = 0.5755556f;
        gd1.hl = 0.02f;
        SceneItems.Add(new LeftWind(gd1, Mat));

        gd1 = new DrawDescr();
        gd1.centx = 0.0923584f;
        gd1.centy = 0.37f;
        gd1.hl = 0.02f;
        SceneItems.Add(new LeftWind(gd1, Mat));

        // The ball starts at (0.119, 0.856), above the top line's y of 0.9 only if y grows upward.
        ball = du.DrawCircle(0.1194417f, 0.8555555f, 0.01f, 0.5f, Mat);

        base.Ready();
    }

    /// <summary>
    /// PlayScene receives 6 here, more than any other scene shown (S7 2, the rest 1).
    /// </summary>
    protected override int GetGreenLimit()
    {
        return 6;
    }

}
