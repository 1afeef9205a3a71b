/*
 * Level 14: walls, seven inner fixed lines, a GravityInc item at x 0.85, a GravityDec item at x
 * 0.2, the ball and a central target, all built between Init and Ready.
 */
using UnityEngine;

public class S14 : PlayScene 
{
	public S14(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
	{
		SceneID = 14;
	}//ctor
	
	public override void Run(object obj = null)
	{
		Init();//PlayScene
		
		lines.Add(du.drawlineDirect(0.0f, 0.9f, 1.0f, 0.9f, Mat, physMat, false, 4));
		
		lines.Add(du.drawlineDirect(0.0f, 0.1f, 0.0f, 0.9f, Mat, physMat, false, 4));
		lines.Add(du.drawlineDirect(1.0f, 0.1f, 1.0f, 0.9f, Mat, physMat, false, 4));
		
		lines.Add(du.drawlineDirect(0.3f, 0.85f, 0.7f, 0.85f, Mat, physMat, false, 4));
		lines.Add(du.drawlineDirect(0.25f, 0.75f, 0.7f, 0.75f, Mat, physMat, false, 4));
		
		lines.Add(du.drawlineDirect(0.25f, 0.75f, 0.25f, 0.1f, Mat, physMat, false, 4));
		
		lines.Add(du.drawlineDirect(0.3f, 0.7f, 0.7f, 0.7f, Mat, physMat, false, 4));
		lines.Add(du.drawlineDirect(0.3f, 0.6f, 0.75f, 0.6f, Mat, physMat, false, 4));
		
		lines.Add(du.drawlineDirect(0.75f, 0.6f, 0.75f, 0.1f, Mat, physMat, false, 4));
		
		DrawDescr dd = new DrawDescr();
		dd.centx = 0.85f;
		dd.centy = 0.5f;
		dd.hl = 0.02f;
		GravityInc gi = new GravityInc(dd, Mat);
		// Both gravity items sit in SceneItems, so SceneHandler calls an item's Effect on a hit
		// and then deletes it, handling at most one item per frame.
		SceneItems.Add(gi);
		
		DrawDescr dd1 = new DrawDescr();
		dd1.centx = 0.2f;
		dd1.centy = 0.5f;
		dd1.hl = 0.02f;
		GravityDec gd = new GravityDec(dd1, Mat);
		SceneItems.Add(gd);
		
		ball = du.DrawCircle(0.15f, 0.7f, 0.01f, 0.5f, Mat);
		
		targetDescr.centx = 0.5f;
		targetDescr.centy = 0.5f;
		targetDescr.hl = 0.05f;
		DrawTarget(targetDescr);
		
		Ready();
	}
	/// <summary>
	/// Four lines still earn Three, up to six lines earn Two, and more earn One.
	/// </summary>
	protected override int GetGreenLimit()
	{
		return 4;
	}
}
