/*
 * Builds a level with an inverted-L corridor and several gravity changers. Run calls Init, adds
 * lines and SceneItems, draws the target, creates the ball, and calls Ready. Only the top and left
 * borders are drawn. GetGreenLimit returns 5.
 */
using UnityEngine;

public class S50 : PlayScene
{
	public S50(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange)
		: base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 50;
    }

    public override void Run(object obj = null)
    {
        Init();
        lineHealth = 2;
		lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat, false));
		lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat, false));
		// A post at x 0.2245 and a top bar at y 0.7456 enclose the ball's start column. A second
		// post hangs down from x 0.542 to y 0.451.
		lines.Add(du.drawlineDirect(0.2245171f, 0.1211111f, 0.2245171f, 0.7477778f, Mat, physMat, false));
		lines.Add(du.drawlineDirect(0.2279894f, 0.7455556f, 0.5425727f, 0.7455556f, Mat, physMat, false));
		lines.Add(du.drawlineDirect(0.5418783f, 0.7422222f, 0.5418783f, 0.4511111f, Mat, physMat, false));
		// This post at x 0.618 runs from the top border down to y 0.45.
		lines.Add(du.drawlineDirect(0.6182671f, 0.8922222f, 0.6182671f, 0.45f, Mat, physMat, false));
		// A slanted segment runs from (0.471, 0.307) down to (0.677, 0.14).
		lines.Add(du.drawlineDirect(0.4710449f, 0.3066667f, 0.6766005f, 0.14f, Mat, physMat, false));
		
		
		// This item sits at x 0.125, between the left border and the post at 0.2245, the same
		// column the ball starts in.
		DrawDescr descr = new DrawDescr();
        descr.centx = 0.1245171f;
        descr.centy = 0.6122222f;
        descr.hl = 0.02f;
        this.SceneItems.Add(new GravityDec(descr, Mat));
        
        // The three GravityInc items at x about 0.579 are stacked at y 0.699, 0.606 and 0.496,
        // inside the gap between the posts at x 0.542 and 0.618.
        descr = new DrawDescr();
        descr.centx = 0.5786838f;
        descr.centy = 0.6988889f;
        descr.hl = 0.02f;
        this.SceneItems.Add(new GravityInc(descr, Mat));
        
        descr = new DrawDescr();
        descr.centx = 0.5786838f;
        descr.centy = 0.6055555f;
        descr.hl = 0.02f;
        this.SceneItems.Add(new GravityInc(descr, Mat));
        
        descr = new DrawDescr();
        descr.centx = 0.5779893f;
        descr.centy = 0.4955555f;
        descr.hl = 0.02f;
        this.SceneItems.Add(new GravityInc(descr, Mat));
        
        // Three GravityDec items are clustered on the right, around x 0.78 to 0.94 and y 0.36 to
        // 0.52, below the target.
        descr = new DrawDescr();
        descr.centx = 0.7814616f;
        descr.centy = 0.3655556f;
        descr.hl = 0.02f;
        this.SceneItems.Add(new GravityDec(descr, Mat));
        
        descr = new DrawDescr();
        descr.centx = 0.9377116f;
        descr.centy = 0.3622222f;
        descr.hl = 0.02f;
        this.SceneItems.Add(new GravityDec(descr, Mat));
        
        descr = new DrawDescr();
        descr.centx = 0.8634061f;
        descr.centy = 0.5244445f;
        descr.hl = 0.02f;
        this.SceneItems.Add(new GravityDec(descr, Mat));




        targetDescr.centx = 0.8585449f;
		targetDescr.centy = 0.7788889f;
		targetDescr.hl = 0.04f;
		DrawTarget(targetDescr);
		// The ball starts at (0.042, 0.863), inside the left column.
		ball = du.DrawCircle(0.04187826f, 0.8633333f, 0.01f, 0.5f, Mat);
		Ready();
    }

	protected override int GetGreenLimit()
	{
		return 5;
	}
}
