/*
 * Builds a level of walls with openings. Run calls Init, adds lines, draws the target, creates the
 * ball, and calls Ready. Only the top and left borders are drawn. GetGreenLimit returns 6.
 */
using UnityEngine;

public class S51 : PlayScene
{
	public S51(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange)
		: base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 51;
    }

    public override void Run(object obj = null)
    {
        Init();
        lineHealth = 3;
		lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat, false));
		lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat, false));
		// A post at x 0.225 topped by a short ledge that reaches x 0.36.
		lines.Add(du.drawlineDirect(0.225f, 0.1077821f, 0.225f, 0.5311155f, Mat, physMat, false));
		lines.Add(du.drawlineDirect(0.225f, 0.5277821f, 0.3597222f, 0.5277821f, Mat, physMat, false));
		// The wall at x 0.453 has an opening between y 0.211 and 0.337.
		lines.Add(du.drawlineDirect(0.4527778f, 0.8888932f, 0.4527778f, 0.336671f, Mat, physMat, false));
		lines.Add(du.drawlineDirect(0.4527778f, 0.2111154f, 0.4527778f, 0.08444875f, Mat, physMat, false));
		// A shelf at y 0.398 runs from x 0.456 to 0.624, then resumes from 0.698 to 0.74, leaving
		// a gap of about 0.074.
		lines.Add(du.drawlineDirect(0.45625f, 0.3977778f, 0.6236111f, 0.3977778f, Mat, physMat, false));
		lines.Add(du.drawlineDirect(0.6979167f, 0.3977778f, 0.7402778f, 0.3977778f, Mat, physMat, false));
		// The wall at x 0.741 has an opening between y 0.479 and 0.592.
		lines.Add(du.drawlineDirect(0.7409722f, 0.4788889f, 0.7409722f, 0.07111111f, Mat, physMat, false));
		lines.Add(du.drawlineDirect(0.7409722f, 0.5922222f, 0.7409722f, 0.89f, Mat, physMat, false));
		
		
		// The target at (0.818, 0.686) lies beyond the x 0.741 wall, at the far side from the
		// ball's start at x 0.067.
		targetDescr.centx = 0.8180556f;
        targetDescr.centy = 0.6855556f;
        targetDescr.hl = 0.04f;
        DrawTarget(targetDescr);
		ball = du.DrawCircle(0.06736111f, 0.8688889f, 0.01f, 0.5f, Mat);
		Ready();
    }

	protected override int GetGreenLimit()
	{
		return 6;
	}
}
