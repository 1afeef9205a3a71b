/*
 * Level 13: the top wall and both side walls, seven inner fixed lines, the ball and a target,
 * added in that order between Init and Ready.
 */
using UnityEngine;


public class S13 : PlayScene 
{	
	public S13(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
	{
		SceneID = 13;
	}//ctor

	public override void Run(object obj = null)
	{
		// Init also resets lineHealth to 4, which is the value player lines get here.
		Init();

		lines.Add(du.drawlineDirect(0.0f, 0.9f, 1.0f, 0.9f, Mat, physMat, false, 4));
		
		lines.Add(du.drawlineDirect(0f, 0.1f, 0.0f, 0.9f, Mat, physMat, false, 4));
		lines.Add(du.drawlineDirect(1f, 0.1f, 1.0f, 0.9f, Mat, physMat, false, 4));
		
		lines.Add(du.drawlineDirect(0.45f, 0.6f, 0.6f, 0.6f, Mat, physMat, false, 4));
		lines.Add(du.drawlineDirect(0.4f, 0.5f, 0.6f, 0.5f, Mat, physMat, false, 4));
		
		lines.Add(du.drawlineDirect(0.4f, 0.45f, 0.4f, 0.1f, Mat, physMat, false, 4));
		
		lines.Add(du.drawlineDirect(0.65f, 0.45f, 0.65f, 0.3f, Mat, physMat, false, 4));
		lines.Add(du.drawlineDirect(0.75f, 0.45f, 0.75f, 0.3f, Mat, physMat, false, 4));
		
		lines.Add(du.drawlineDirect(0.65f, 0.3f, 0.6f, 0.3f, Mat, physMat, false, 4));
		lines.Add(du.drawlineDirect(0.75f, 0.3f, 0.8f, 0.3f, Mat, physMat, false, 4));

		// The ball is drawn before the target here; both exist before Ready starts the one-second
		// delay.
		ball = du.DrawCircle(0.2f, 0.7f, 0.01f, 0.5f, Mat);
		
		targetDescr.centx = 0.7f;
		targetDescr.centy = 0.2f;
		targetDescr.hl = 0.05f;
		DrawTarget(targetDescr);
		Ready();

	}

	/// <summary>
	/// One line earns Three, and up to three lines earn Two.
	/// </summary>
	protected override int GetGreenLimit()
	{
		return 1;
	}
}
