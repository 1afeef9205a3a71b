/*
 * Level 10: a single fixed line, two LeftWind and two RightWind items placed close around the
 * target, and the ball. Run follows PlayScene's order of Init, then the layout, then Ready.
 */
using UnityEngine;

public class S10 : PlayScene 
{
	public S10(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
	{
		SceneID = 10;
	}//ctor

	public override void Run(object obj = null)
	{
		Init();//PlayScene
		// lineHealth is handed to each player line that InputHandler draws.
		lineHealth = 4;
		
		lines.Add(du.drawlineDirect(0.0f, 0.9f, 1.0f, 0.9f, Mat, physMat, false, 4));
		
		DrawDescr dd = new DrawDescr();
		dd.centx = 0.3749973f;
		dd.centy = 0.4977821f;
		dd.hl = 0.02f;
		LeftWind lev = new LeftWind(dd, Mat);
		// Items go into SceneItems, so SceneHandler checks them for hits and ClearScene deletes
		// them.
		SceneItems.Add(lev);
		dd = new DrawDescr ();
		dd.centx = 0.3743028f;
		dd.centy = 0.3811154f;
		dd.hl = 0.02f;
		lev = new LeftWind (dd, Mat);
		SceneItems.Add (lev);
		
		dd = new DrawDescr();
		dd.centx = 0.4840251f;
		dd.centy = 0.496671f;
		dd.hl = 0.02f;
		RightWind revg = new RightWind(dd, Mat);
		SceneItems.Add(revg);
		
		dd = new DrawDescr ();
		dd.centx = 0.4819417f;
		dd.centy = 0.3777821f;
		dd.hl = 0.02f;
		revg = new RightWind (dd, Mat);
		SceneItems.Add (revg);
		
		targetDescr.centx = 0.4270806f;
		targetDescr.centy = 0.4422222f;
		targetDescr.hl = 0.03f;
		// DrawTarget reads targetDescr, the field created in the PlayScene constructor.
		DrawTarget(targetDescr);
		
		ball = du.DrawCircle(0.1124973f, 0.8377778f, 0.01f, 0.5f, Mat);
		Ready();
	}
	protected override int GetGreenLimit()
	{
		return 1;
	}
}
