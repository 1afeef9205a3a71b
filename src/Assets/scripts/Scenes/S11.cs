/*
 * Level 11: a top line and four more fixed lines whose x values 0.76 and 0.88 bracket the target
 * at 0.82, with the ball near the left edge, all built between Init and Ready.
 */
using UnityEngine;

public class S11 : PlayScene 
{
	
	public S11(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
	{
		SceneID = 11;
	}//ctor
	
	public override void Run(object obj = null)
	{
		Init();//PlayScene
		lineHealth = 4;
		lines.Add(du.drawlineDirect(0.0f, 0.9f, 1.0f, 0.9f, Mat, physMat, false, 4));
		
		lines.Add(du.drawlineDirect(0.8826362f, 0.0544444f, 0.8826362f, 0.3711111f, Mat, physMat, false, 4));
		lines.Add(du.drawlineDirect(0.7611084f, 0.3711111f, 0.7611084f, 0.0555599f, Mat, physMat, false, 4));
		lines.Add(du.drawlineDirect(0.8833306f, 0.3722222f, 0.9562473f, 0.4677778f, Mat, physMat, false, 4));
		lines.Add(du.drawlineDirect(0.7618055f, 0.3677778f, 0.6770833f, 0.4555556f, Mat, physMat, false, 4));
		targetDescr.centx = 0.8236111f;
		targetDescr.centy = 0.2422222f;
		targetDescr.hl = 0.05f;

		DrawTarget(targetDescr);
		ball = du.DrawCircle(0.1069444f, 0.8488889f, 0.01f, 0.5f, Mat);
		Ready();
	}
	/// <summary>
	/// One line earns Three; this level adds no items, so SceneItems stays empty.
	/// </summary>
	protected override int GetGreenLimit()
	{
		return 1;
	}
}
