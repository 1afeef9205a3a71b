/*
 * Builds a level scattered with short, tilted segments. Run calls Init, adds lines, draws the
 * target, creates the ball, and calls Ready. GetGreenLimit returns 3.
 */
using UnityEngine;

public class S49 : PlayScene
{
	public S49(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange)
		: base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 49;
    }

    public override void Run(object obj = null)
    {
        Init();
        // Set to 1 after Init, overriding any earlier value.
        lineHealth = 1;
		// Only the top border passes false. The side borders and every obstacle pass true, 1.
		lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat, false));
		lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat, true, 1));
		lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat, true, 1));
		// Each of these segments is short, for example (0.544, 0.722) to (0.731, 0.608). Together
		// they form a field of small deflectors spread from y about 0.15 to 0.8.
		lines.Add(du.drawlineDirect(0.54375f, 0.7222222f, 0.7305555f, 0.6077778f, Mat, physMat, true, 1));
		lines.Add(du.drawlineDirect(0.2638889f, 0.6988889f, 0.1895833f, 0.5844445f, Mat, physMat, true, 1));
		lines.Add(du.drawlineDirect(0.3923611f, 0.5644444f, 0.5534722f, 0.5588889f, Mat, physMat, true, 1));
		lines.Add(du.drawlineDirect(0.3111111f, 0.5855556f, 0.2486111f, 0.5077778f, Mat, physMat, true, 1));
		lines.Add(du.drawlineDirect(0.6118056f, 0.5766667f, 0.63125f, 0.4066667f, Mat, physMat, true, 1));
		lines.Add(du.drawlineDirect(0.4333333f, 0.32f, 0.5416667f, 0.3833333f, Mat, physMat, true, 1));
		lines.Add(du.drawlineDirect(0.3805556f, 0.3544444f, 0.3236111f, 0.42f, Mat, physMat, true, 1));
		lines.Add(du.drawlineDirect(0.7736111f, 0.7155555f, 0.8319445f, 0.6511111f, Mat, physMat, true, 1));
		lines.Add(du.drawlineDirect(0.8833333f, 0.5233333f, 0.9368055f, 0.5855556f, Mat, physMat, true, 1));
		lines.Add(du.drawlineDirect(0.7361111f, 0.4355555f, 0.6590278f, 0.2633333f, Mat, physMat, true, 1));
		lines.Add(du.drawlineDirect(0.2680556f, 0.2977778f, 0.2013889f, 0.41f, Mat, physMat, true, 1));
		lines.Add(du.drawlineDirect(0.10625f, 0.53f, 0.04166666f, 0.4544444f, Mat, physMat, true, 1));
		lines.Add(du.drawlineDirect(0.06666666f, 0.2977778f, 0.1819444f, 0.2233333f, Mat, physMat, true, 1));
		lines.Add(du.drawlineDirect(0.3458333f, 0.1622222f, 0.4493056f, 0.1533333f, Mat, physMat, true, 1));
		lines.Add(du.drawlineDirect(0.5909722f, 0.1644444f, 0.6118056f, 0.2177778f, Mat, physMat, true, 1));
		lines.Add(du.drawlineDirect(0.06944445f, 0.6866667f, 0.13125f, 0.7922223f, Mat, physMat, true, 1));
		lines.Add(du.drawlineDirect(0.4263889f, 0.7622223f, 0.4743056f, 0.7977778f, Mat, physMat, true, 1));
        // The target centre (0.861, 0.311) is set before DrawTarget reads targetDescr. Here hl is
        // 0.04 rather than the 0.05 used in some other scenes.
        targetDescr.centx = 0.8611111f;
        targetDescr.centy = 0.3111111f;
        targetDescr.hl = 0.04f;
        DrawTarget(targetDescr);
        // The ball starts at (0.232, 0.83), above the deflectors.
        ball = du.DrawCircle(0.2319444f, 0.83f, 0.01f, 0.5f, Mat);

		Ready();
    }

	protected override int GetGreenLimit()
	{
		return 3;
	}
}
