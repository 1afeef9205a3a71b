/*
 * Builds scene 33. After Init it adds a full-width line at y 0.9 and 27 segments, many of which
 * share or nearly share endpoints to form bent paths. It then draws the target, adds eight items
 * of six kinds and finally the ball, before calling Ready. Every line passes false and 4, and
 * GetGreenLimit returns 4.
 */
using UnityEngine;

/// <summary>
/// Minefield
/// </summary>
public class S33 : PlayScene
{

    /// <summary>
    /// Constructor
    /// </summary>
    public S33(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange)
        : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 33;
    }

	public override void Run(object obj = null)
	{
        Init();

        lineHealth = 4;

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat, false, 4));

        //draw lines
        lines.Add(du.drawlineDirect(0.2659695f, 0.8811111f, 0.1465251f, 0.6444445f, Mat, physMat, false, 4));
        //second column
        lines.Add(du.drawlineDirect(0.3833306f, 0.88f, 0.2694417f, 0.6f, Mat, physMat, false, 4));
        // This segment starts at 0.1465, 0.6444, the end of the first slope, so the two form one
        // bent path.
        lines.Add(du.drawlineDirect(0.1465251f, 0.6444445f, 0.07499731f, 0.6088889f, Mat, physMat, false, 4));

        //down lines
        lines.Add(du.drawlineDirect(0.1749973f, 0.54f, 0.09444174f, 0.45f, Mat, physMat, false, 4));
        // This starts at almost the same point as the segment before it (0.1715, 0.53 against
        // 0.1750, 0.54) and runs the other way, giving that spot two branches. The right branch
        // turns again at x 0.3181.
        lines.Add(du.drawlineDirect(0.1715251f, 0.53f, 0.3180528f, 0.3466667f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0.3180528f, 0.3488889f, 0.2486084f, 0.2188889f, Mat, physMat, false, 4));

        lines.Add(du.drawlineDirect(0.3826362f, 0.3155555f, 0.4243028f, 0.1522222f, Mat, physMat, false, 4));

        //more
        lines.Add(du.drawlineDirect(0.2756917f, 0.5966667f, 0.4284695f, 0.5477778f, Mat, physMat, false, 4));
        //second
        lines.Add(du.drawlineDirect(0.4298584f, 0.5488889f, 0.4958306f, 0.6366667f, Mat, physMat, false, 4));

        lines.Add(du.drawlineDirect(0.5430529f, 0.5133333f, 0.5736084f, 0.6133333f, Mat, physMat, false, 4));

        // This floor at y about 0.31 ends at x 0.5375, next to the start of a segment at 0.5389,
        // 0.31. That segment runs to 0.7229, 0.3389, the next runs from 0.7215, 0.3411 to 0.7750,
        // 0.5756, and a short piece continues from 0.7806, 0.5756.
        lines.Add(du.drawlineDirect(0.3881917f, 0.3133333f, 0.5374973f, 0.31f, Mat, physMat, false, 4));
        // With the next segment and the one starting at 0.6431, 0.6411, this forms a path from
        // 0.5444, 0.51 to y 0.4289 at x 0.6111, back to y 0.6433 at x 0.6417, and then across to
        // 0.5875, 0.7344.
        lines.Add(du.drawlineDirect(0.5444418f, 0.51f, 0.6111084f, 0.4288889f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0.6124973f, 0.4266667f, 0.641664f, 0.6433333f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0.5388862f, 0.31f, 0.722914f, 0.3388889f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0.7215251f,  0.3411111f,  0.7749973f, 0.5755556f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0.6430528f, 0.6411111f, 0.5874973f, 0.7344444f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0.6930528f, 0.7455556f, 0.6715251f, 0.8266667f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0.6999973f, 0.7444444f, 0.8270806f, 0.7422222f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0.7805529f, 0.5755556f, 0.8499973f, 0.5733333f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0.8333306f, 0.7411111f, 0.9944417f, 0.78f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0.884025f, 0.6522222f, 0.9999973f, 0.6588889f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0.8861084f, 0.65f, 0.9645806f, 0.56f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0.8506917f, 0.57f, 0.840275f, 0.4322222f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0.9624973f, 0.5555556f, 0.972914f, 0.4155556f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0.9048584f, 0.3777778f, 0.941664f, 0.2311111f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0.9034695f, 0.37f, 0.8749973f, 0.1888889f, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0.8381917f, 0.4322222f, 0.7527751f, 0.2288889f, Mat, physMat, false, 4));

        //target
        targetDescr.centx = 0.8020833f;
        // The target at 0.8021, 0.1411 has a wind item on each side at y 0.14. The RightWind item
        // is 0.0625 to its right and the LeftWind item about 0.080 to its left.
        targetDescr.centy = 0.1411111f;
        targetDescr.hl = 0.03f;
        DrawTarget(targetDescr);

        //items
        DrawDescr dd = new DrawDescr();
        dd.centx = 0.8645833f;
        dd.centy = 0.14f;
        dd.hl = 0.02f;
        SceneItems.Add(new RightWind(dd, Mat));
        dd = new DrawDescr();
        dd.centx = 0.7222222f;
        dd.centy = 0.14f;
        dd.hl = 0.02f;
        SceneItems.Add(new LeftWind(dd, Mat));

        dd = new DrawDescr();
        dd.centx = 0.1180556f;
        dd.centy = 0.5577778f;
        dd.hl = 0.02f;
        // The two GravityZero items sit near opposite sides, at x 0.1181 and x 0.9333. The
        // GravityInc, GravityDec and both Bomb items lie between them.
        SceneItems.Add(new GravityZero(dd, Mat));

        dd = new DrawDescr();
        dd.centx = 0.3361111f;
        dd.centy = 0.2388889f;
        dd.hl = 0.02f;
        SceneItems.Add(new GravityInc(dd, Mat));

        //bomb
        dd = new DrawDescr();
        dd.centx = 0.5097222f;
        dd.centy = 0.5688889f;
        dd.hl = 0.02f;
        SceneItems.Add(new Bomb(dd, Mat));

        dd = new DrawDescr();
        dd.centx = 0.6493056f;
        dd.centy = 0.7344444f;
        dd.hl = 0.02f;
        SceneItems.Add(new Bomb(dd, Mat));

        dd = new DrawDescr();
        dd.centx = 0.6763889f;
        dd.centy = 0.4233333f;
        dd.hl = 0.02f;
        SceneItems.Add(new GravityDec(dd, Mat));

        dd = new DrawDescr();
        dd.centx = 0.9333306f;
        dd.centy = 0.71f;
        dd.hl = 0.02f;
        SceneItems.Add(new GravityZero(dd, Mat));
        
        //player
        ball = du.DrawCircle(0.316664f, 0.8611111f, 0.01f, 0.5f, Mat);

        Ready();
    }

    protected override int GetGreenLimit()
    {
        return 4;
    }
}
