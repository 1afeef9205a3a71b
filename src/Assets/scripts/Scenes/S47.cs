/*
 * Builds one fixed level. Run calls Init first, then fills lines with border and obstacle
 * segments, places the target through the shared targetDescr field and DrawTarget, adds wind and
 * gravity items to SceneItems, creates the ball, and calls Ready last. Every coordinate lies
 * between 0 and 1, and the border sits at y 0.9 and at x 0 and x 1. GetGreenLimit returns a
 * constant 3.
 */
using UnityEngine;

public class S47 : PlayScene
{
	public S47(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange)
		: base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 47;
    }

    public override void Run(object obj = null)
    {
        Init();
        // Set after Init, so this scene's value of 4 replaces whatever Init left.
        lineHealth = 4;
		// The three border segments pass false. Every obstacle below passes true, 3 instead.
		lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat, false));
		lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat, false));
		lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat, false));
		// These four segments form an outer box spanning x 0.323 to 0.757 and y 0.118 to 0.542.
		lines.Add(du.drawlineDirect(0.3229139f, 0.1177778f, 0.7569417f, 0.1177778f, Mat, physMat, true, 3));
		lines.Add(du.drawlineDirect(0.3256917f, 0.1177821f, 0.3256917f, 0.5422266f, Mat, physMat, true, 3));
		lines.Add(du.drawlineDirect(0.7555528f, 0.1188932f, 0.7555528f, 0.548f, Mat, physMat, true, 3));
		lines.Add(du.drawlineDirect(0.3256917f, 0.5411155f, 0.7555528f, 0.5411155f, Mat, physMat, true, 3));
		// These four segments form an inner box spanning x 0.393 to 0.685 and y 0.194 to 0.467,
		// nested inside the outer one.
		lines.Add(du.drawlineDirect(0.3930528f, 0.4711154f, 0.3930528f, 0.1911154f, Mat, physMat, true, 3));
		lines.Add(du.drawlineDirect(0.3923584f, 0.466671f, 0.6847195f, 0.466671f, Mat, physMat, true, 3));
		lines.Add(du.drawlineDirect(0.3937473f, 0.1944487f, 0.6847f, 0.1944487f, Mat, physMat, true, 3));
		lines.Add(du.drawlineDirect(0.6826362f, 0.4633377f, 0.6826362f, 0.1900043f, Mat, physMat, true, 3));
        // The centre (0.533, 0.326) lies inside both boxes, so the target sits in the nested
        // enclosure.
        targetDescr.centx = 0.5326362f;
        targetDescr.centy = 0.3255599f;
        targetDescr.hl = 0.05f;
        DrawTarget(targetDescr);


        // Each item gets a new DrawDescr, so setting fields for the next item cannot change a
        // descriptor already passed to a constructor.
        DrawDescr descr = new DrawDescr();
        descr.centx = 0.1826362f;
        descr.centy = 0.6822265f;
        descr.hl = 0.02f;
        // LeftWind items go on the left side near x 0.18 and RightWind items on the right side
        // near x 0.85, one upper and one lower on each side.
        this.SceneItems.Add(new LeftWind(descr, Mat));

        descr = new DrawDescr();
        descr.centx = 0.1819417f;
        descr.centy = 0.2922266f;
        descr.hl = 0.02f;
		this.SceneItems.Add(new LeftWind(descr, Mat));

		descr = new DrawDescr();
		descr.centx = 0.8513862f;
		descr.centy = 0.6788932f;
		descr.hl = 0.02f;
		this.SceneItems.Add(new RightWind(descr, Mat));

		descr = new DrawDescr();
		descr.centx = 0.8430529f;
		descr.centy = 0.3055599f;
		descr.hl = 0.02f;
		this.SceneItems.Add(new RightWind(descr, Mat));

		// Two GravityZero items and one GravityInc item sit in a row near y 0.757, between the
		// ball's start and the boxes.
		descr = new DrawDescr();
		descr.centx = 0.4083306f;
		descr.centy = 0.7588933f;
		descr.hl = 0.02f;
		this.SceneItems.Add(new GravityZero(descr, Mat));

		descr = new DrawDescr();
		descr.centx = 0.6951362f;
		descr.centy = 0.7577821f;
		descr.hl = 0.02f;
		this.SceneItems.Add(new GravityZero(descr, Mat));

		descr = new DrawDescr();
		descr.centx = 0.5527751f;
		descr.centy = 0.7555599f;
		descr.hl = 0.02f;
		this.SceneItems.Add(new GravityInc(descr, Mat));


		// The ball starts at the top left, at (0.067, 0.837), just under the top border.
		ball = du.DrawCircle(0.06666395f, 0.836671f, 0.01f, 0.5f, Mat);

		Ready();
    }

	protected override int GetGreenLimit()
	{
		return 3;
	}
}
