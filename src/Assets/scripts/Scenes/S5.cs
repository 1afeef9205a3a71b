/*
 * Builds the simplest level: a frame, a vertical post, and a ledge. Run creates the ball before
 * drawing the target and then calls Ready. GetGreenLimit returns 2.
 */
using UnityEngine;

public class S5 : PlayScene
{
	public S5(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange)
		: base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 5;
    }

    public override void Run(object obj = null)
    {
        // lineHealth is not assigned in this scene, so it keeps whatever value it has after Init.
        Init();
		lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat, false));
		lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat, false));
		lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat, false));
		// The post at x 0.25 rises from y 0.1 to 0.6. The ledge starts at its top and runs to x
		// 0.7.
		lines.Add(du.drawlineDirect(0.25f, 0.1f, 0.25f, 0.6f, Mat, physMat, false));
		lines.Add(du.drawlineDirect(0.25f, 0.6f, 0.7f, 0.6f, Mat, physMat, false));
		// The ball starts at (0.15, 0.7), left of the post and above the ledge.
		ball = du.DrawCircle(0.15f, 0.7f, 0.01f, 0.5f, Mat);
        // The target at (0.5, 0.45) sits under the ledge, so it cannot be reached by dropping
        // straight down from above.
        targetDescr.centx = 0.5f;
        targetDescr.centy = 0.45f;
        targetDescr.hl = 0.05f;
        DrawTarget(targetDescr);

		Ready();
    }

	protected override int GetGreenLimit()
	{
		return 2;
	}
}
