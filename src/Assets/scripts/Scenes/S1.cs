/*
 * Level 1 layout: after Init it adds three fixed lines, the ball and the target, and then Ready
 * freezes time for the one-second start delay.
 */
using UnityEngine;

public class S1: PlayScene
{

	public S1(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
	{
		SceneID = 1;
	}//ctor

	public override void Run(object obj = null)
	{
		Init();//PlayScene
		lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat, false, 4));
		lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat, false, 4));
		lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat, false, 4));
		
		ball = du.DrawCircle(0.5f, 0.7f, 0.01f, 0.5f, Mat);

		targetDescr.centx = 0.8f;
		targetDescr.centy = 0.6f;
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
