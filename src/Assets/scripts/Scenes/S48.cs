/*
 * Builds a level with four vertical walls between the side borders. Run calls Init, adds lines,
 * draws the target, adds one GravityDec item, creates the ball, and calls Ready. GetGreenLimit
 * returns 4.
 */
using UnityEngine;

public class S48 : PlayScene
{
	public S48(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange)
		: base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 48;
    }

    public override void Run(object obj = null)
    {
        Init();
        lineHealth = 1;
		// Every segment in this scene passes false.
		lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat, false));
		lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat, false));
		lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat, false));
		lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat, false));
		// The wall at x 0.228 has an opening between y 0.373 and 0.48. The wall at x 0.414 has an
		// opening between 0.54 and 0.659. The wall at x 0.597 has an opening between 0.167 and
		// 0.268. The wall at x 0.79 stops at y 0.808.
		lines.Add(du.drawlineDirect(0.2277751f, 0.8833333f, 0.2277751f, 0.48f, Mat, physMat, false));
		lines.Add(du.drawlineDirect(0.2277751f, 0.3733333f, 0.2277751f, 0.08666667f, Mat, physMat, false));
		lines.Add(du.drawlineDirect(0.4138862f, 0.8811111f, 0.4138862f, 0.6588889f, Mat, physMat, false));
		lines.Add(du.drawlineDirect(0.4138862f, 0.54f, 0.4138862f, 0.09222221f, Mat, physMat, false));
		lines.Add(du.drawlineDirect(0.5965251f, 0.8811111f, 0.5965251f, 0.2677778f, Mat, physMat, false));
		lines.Add(du.drawlineDirect(0.5965251f, 0.1666667f, 0.5965251f, 0.06111112f, Mat, physMat, false));
		lines.Add(du.drawlineDirect(0.7895806f, 0.8077778f, 0.7895806f, 0.08555555f, Mat, physMat, false));
        // The target at (0.891, 0.293) lies beyond the last wall at x 0.79, on the side opposite
        // the ball.
        targetDescr.centx = 0.8909695f;
        targetDescr.centy = 0.2933333f;
        targetDescr.hl = 0.05f;
        DrawTarget(targetDescr);


        // Sits at x 0.699, between the walls at 0.597 and 0.79.
        DrawDescr descr = new DrawDescr();
        descr.centx = 0.6986084f;
        descr.centy = 0.5977778f;
        descr.hl = 0.02f;
        this.SceneItems.Add(new GravityDec(descr, Mat));




		// The ball starts at (0.103, 0.852), left of the first wall.
		ball = du.DrawCircle(0.1034695f, 0.8522222f, 0.01f, 0.5f, Mat);

		Ready();
    }

	protected override int GetGreenLimit()
	{
		return 4;
	}
}
