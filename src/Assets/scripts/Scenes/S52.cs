/*
 * Builds a level of nested boxes above a floor bar. Run calls Init and adds lines, then draws the
 * target and adds a GravityInc item and a LeftWind item. It adds three more lines, creates the
 * ball inside the innermost box, and calls Ready. Only the top border of the frame is drawn.
 * GetGreenLimit returns 7.
 */
using UnityEngine;

public class S52 : PlayScene
{
	public S52(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange)
		: base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 52;
    }

    public override void Run(object obj = null)
    {
        Init();
        // Set to 4 after Init, overriding any earlier value.
        lineHealth = 4;
		lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat, false));
		// Calls that omit the trailing arguments use drawlineDirect's defaults. Calls that pass
		// false are mixed in with them, so each wall takes one of the two settings.
		lines.Add(du.drawlineDirect(0.4277778f, 0.8244488f, 0.5534722f, 0.8244488f, Mat, physMat));
		// These four segments form a small box spanning x 0.43 to 0.55 and y 0.732 to 0.824. The
		// ball starts inside it.
		lines.Add(du.drawlineDirect(0.4298584f, 0.8233377f, 0.4298584f, 0.7300043f, Mat, physMat));
		lines.Add(du.drawlineDirect(0.4312473f, 0.7322266f, 0.5499973f, 0.7322266f, Mat, physMat));
		lines.Add(du.drawlineDirect(0.5506917f, 0.8222266f, 0.5506917f, 0.7300043f, Mat, physMat));
		// These four segments form a larger box spanning x 0.351 to 0.633 and y 0.606 to 0.864
		// around the small box.
		lines.Add(du.drawlineDirect(0.3513862f, 0.8644488f, 0.6319417f, 0.8644488f, Mat, physMat, false));
		lines.Add(du.drawlineDirect(0.3513862f, 0.8633333f, 0.3513862f, 0.6055555f, Mat, physMat));
		lines.Add(du.drawlineDirect(0.3534695f, 0.6055555f, 0.6305528f, 0.6055555f, Mat, physMat, false));
		lines.Add(du.drawlineDirect(0.6326362f, 0.8622222f, 0.6326362f, 0.6055555f, Mat, physMat));
		// Together with the bar at y 0.319 and the right post at x 0.728, these segments enclose
		// the target from the sides and from above.
		lines.Add(du.drawlineDirect(0.2534695f, 0.8888889f, 0.2534695f, 0.47f, Mat, physMat, false));
		lines.Add(du.drawlineDirect(0.2534695f, 0.4655555f, 0.2534695f, 0.32f, Mat, physMat));
		lines.Add(du.drawlineDirect(0.2555528f, 0.3188889f, 0.7284695f, 0.3188889f, Mat, physMat, false));
		lines.Add(du.drawlineDirect(0.727775f, 0.3188889f, 0.7277751f, 0.46f, Mat, physMat));
		lines.Add(du.drawlineDirect(0.7277751f, 0.4622222f, 0.7277751f, 0.8888889f, Mat, physMat, false));
		// Two parallel slanted segments run from the left post down toward x 0, forming a channel
		// around the LeftWind item at (0.107, 0.297).
		lines.Add(du.drawlineDirect(0.2506917f, 0.4744444f, 0.002083331f, 0.3155555f, Mat, physMat, false));
		lines.Add(du.drawlineDirect(0.25625f, 0.3188889f, 0.007638901f, 0.1477778f, Mat, physMat, false));
		// A ledge at y 0.4656 runs right from the right post to x 0.973. It then drops to y 0.31
		// and returns left along y 0.311.
		lines.Add(du.drawlineDirect(0.7319444f, 0.4655555f, 0.8784722f, 0.4655555f, Mat, physMat, false));
		lines.Add(du.drawlineDirect(0.88125f, 0.4655555f, 0.9729167f, 0.4655555f, Mat, physMat));
		lines.Add(du.drawlineDirect(0.9736084f, 0.4611111f, 0.9736084f, 0.31f, Mat, physMat));
		lines.Add(du.drawlineDirect(0.9736084f, 0.3111111f, 0.9333306f, 0.3111111f, Mat, physMat, false));
        // The target at (0.508, 0.203) lies below the floor bar at y 0.319, which spans x 0.256 to
        // 0.728.
        targetDescr.centx = 0.5076389f;
        targetDescr.centy = 0.2033377f;
        targetDescr.hl = 0.05f;
        DrawTarget(targetDescr);
		
		
        // Sits at (0.4875, 0.666), directly below the ball's start and inside the larger box.
        DrawDescr descr = new DrawDescr();
        descr.centx = 0.4875f;
        descr.centy = 0.6655599f;
        descr.hl = 0.02f;
        this.SceneItems.Add(new GravityInc(descr, Mat));




		descr = new DrawDescr();
        descr.centx = 0.1069444f;
        descr.centy = 0.296671f;
        descr.hl = 0.02f;
        this.SceneItems.Add(new LeftWind(descr, Mat));

		// These segments continue the return run at y 0.311 from x 0.934 back to 0.731, meeting
		// the right post near x 0.728. The default and false settings alternate along the run.
		// Because they are added after the items, they come last in lines.
		lines.Add(du.drawlineDirect(0.9340278f, 0.3111111f, 0.8625f, 0.3111111f, Mat, physMat));
		lines.Add(du.drawlineDirect(0.8625f, 0.3111111f, 0.8027778f, 0.3111111f, Mat, physMat, false));
		lines.Add(du.drawlineDirect(0.8020833f, 0.3111111f, 0.7305555f, 0.3111111f, Mat, physMat));
		
		
		// The ball starts at (0.4875, 0.8), inside the small box and directly above the GravityInc
		// item.
		ball = du.DrawCircle(0.4875f, 0.8f, 0.01f, 0.5f, Mat);
		Ready();
    }

	protected override int GetGreenLimit()
	{
		return 7;
	}
}
