/*
 * Level 12 repeats S11's fixed lines and target with the ball almost in the same spot. It adds one
 * LeftWind and one RightWind item at y near 0.69 and raises the green limit to two.
 */
using UnityEngine;

public class S12 : PlayScene 
{
	
	public S12(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
	{
		SceneID = 12;
	}//ctor
	
	public override void Run(object obj = null)
	{
		Init();//PlayScene
		// The lineHealth set here is what each player line receives.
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
		
		DrawDescr dd = new DrawDescr ();
		dd.centx = 0.6722222f;
		dd.centy = 0.6966667f;
		dd.hl = 0.02f;
		LeftWind lev = new LeftWind (dd, Mat);
		// The wind items go into SceneItems, where SceneHandler polls them for hits and ClearScene
		// removes them.
		SceneItems.Add (lev);
		
		dd = new DrawDescr ();
		dd.centx = 0.9208333f;
		dd.centy = 0.6922222f;
		dd.hl = 0.02f;
		RightWind rev = new RightWind (dd, Mat);
		SceneItems.Add (rev);
		
		ball = du.DrawCircle(0.1f, 0.8544444f, 0.01f, 0.5f, Mat);
		Ready();
	}
	protected override int GetGreenLimit()
	{
		// Two lines earn Three, up to four lines earn Two, and more earn One.
		return 2;
	}
}
