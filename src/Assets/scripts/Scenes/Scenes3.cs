/*
 * Defines twelve level scenes. Each is a PlayScene subclass that differs only in the layout it
 * builds and the number it returns from GetGreenLimit. A constructor passes the material, physics
 * material and scene-change callback to PlayScene and records the scene's number in SceneID. Run
 * calls Init, in most scenes sets lineHealth, then fills the inherited lines and SceneItems lists,
 * sets the inherited targetDescr and draws it, creates the ball, and ends with Ready. Positions
 * are fractions between 0 and 1, and every scene draws the same line along y 0.9 from x 0 to x 1.
 */
using UnityEngine;

/// <summary>
/// Scene 36: a target inside a walled pocket on the right, and one tall upright line in the middle
/// of the field.
/// </summary>
public class S36 : PlayScene {
	/// <summary>
	/// The PlayScene constructor runs before this body, so the SceneID set here replaces any value
	/// the base leaves. Each scene below follows this pattern with its own number.
	/// </summary>
	public S36(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange)
	 : base(p_Mat, p_physMat, p_SceneChange) {
		SceneID = 36;
	}


	public override void Run(System.Object obj = null) {
		// Init is called before anything is added, and Ready only after the whole layout exists.
		// Every Run in this file keeps that order.
		Init();
		lineHealth = 4;

		// The shared line along y 0.9 spans the full width. Every ball in this file starts just
		// under it, between y 0.7 and 0.87.
		lines.Add(du.drawlineDirect(0.0f , 0.9f, 1f, 0.9f, Mat, physMat, false, 4));

		lines.Add(du.drawlineDirect(  0.0f, 0.1f,   0.0f, 0.9f, Mat, physMat, false,4));
		lines.Add(du.drawlineDirect(0.7958225f, 0.4522222f, 0.7958225f, 0.3422222f, Mat, physMat,false, 4));
		lines.Add(du.drawlineDirect(0.8798503f, 0.4477778f, 0.8798503f, 0.3433333f, Mat, physMat,false, 4));
		lines.Add(du.drawlineDirect(0.7986003f, 0.3433333f, 0.7305447f, 0.2766666f, Mat, physMat,false, 4));
		lines.Add(du.drawlineDirect(0.8805447f, 0.3422222f, 0.9465169f, 0.28f, Mat, physMat,false, 4));	
		lines.Add(du.drawlineDirect(0.7291558f, 0.28f, 0.7291558f, 0.02555555f, Mat, physMat,false, 4));
		lines.Add(du.drawlineDirect(0.9465169f, 0.2788889f, 0.9465169f, 0.02333334f, Mat, physMat,false, 4));
		// The centre x 0.8347 falls between the pocket's lower walls at 0.729 and 0.9465. Even
		// with hl 0.05 on each side (0.785 to 0.885), it stays clear of both.
		targetDescr.centx = 0.8347114f;
		targetDescr.centy = 0.2655599f;
		targetDescr.hl = 0.05f;
		DrawTarget(targetDescr);

		// The ball is made with the same 0.01 and 0.5 arguments in every scene here. Only its
		// start position changes.
		ball = du.DrawCircle(0.1958225f, 0.8588932f, 0.01f, 0.5f, Mat);
		// This upright differs from the other lines only in its last argument, 40 instead of 4. It
		// runs from y 0.40 up to 0.89, so it nearly meets the top line.
		lines.Add(du.drawlineDirect(0.4152669f, 0.4011154f, 0.4152669f, 0.8877821f, Mat, physMat, false, 40));
		Ready();
	}


	/// <summary>
	/// Overrides the base class's value for this scene. The scenes in this file return values from
	/// 2 to 7.
	/// </summary>
	protected override int GetGreenLimit() {
		return 3;
	}

}


/// <summary>
/// Scene 37: a target between two shelves on the right, with LeftWind items set across the field
/// and one GravityZero near the centre.
/// </summary>
public class S37 : PlayScene {
	public S37(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange)
	 : base(p_Mat, p_physMat, p_SceneChange) {
		SceneID = 37;
	}


	public override void Run(System.Object obj = null) {
		Init();
		lineHealth = 4;

		lines.Add(du.drawlineDirect(0.0f, 0.9f, 1f , 0.9f, Mat, physMat, false, 4));

		// A full-width line near y 0.022 closes the bottom of the field. Scenes 38 and 46 use the
		// same coordinates.
		lines.Add(du.drawlineDirect(0.002777785f, 0.02222657f, 0.9999973f, 0.02222657f, Mat, physMat,false, 4));

		// The centre y 0.4744 lies between the shelves at 0.3322 and 0.6056. With hl 0.1 the
		// target spans about 0.374 to 0.574, which is inside that gap.
		targetDescr.centx = 0.8659695f;
		targetDescr.centy = 0.4744444f;
		targetDescr.hl = 0.1f;
		DrawTarget(targetDescr);

		lines.Add(du.drawlineDirect(0.9680529f, 0.6055555f, 0.7243028f, 0.6055555f, Mat, physMat, false, 4));

		lines.Add(du.drawlineDirect(0.9708306f, 0.3322222f, 0.7243028f, 0.3322222f, Mat, physMat, false, 4));

		// Each item gets its own newly made DrawDescr instead of reusing the previous one. Only
		// the three fields set here are filled, and every item in this file uses hl 0.02.
		DrawDescr dr = new DrawDescr();
		dr.centx = 0.460414f;
		dr.centy = 0.48f;
		dr.hl = 0.02f;
		SceneItems.Add(new GravityZero(dr, Mat));

		dr = new DrawDescr();
		dr.centx = 0.6305528f;
		dr.centy = 0.5722222f;
		dr.hl = 0.02f;
		// The LeftWind items at x of about 0.63 sit just left of the shelves' open ends at x
		// 0.724.
		SceneItems.Add(new LeftWind(dr, Mat));

		dr = new DrawDescr();
		dr.centx = 0.6368029f;
		dr.centy = 0.3344444f;
		dr.hl = 0.02f;
		SceneItems.Add(new LeftWind(dr, Mat));

		dr = new DrawDescr();
		dr.centx = 0.6347195f;
		dr.centy = 0.45f;
		dr.hl = 0.02f;
		SceneItems.Add(new LeftWind(dr, Mat));

		dr = new DrawDescr();
		dr.centx = 0.4874973f;
		dr.centy = 0.7088889f;
		dr.hl = 0.02f;
		SceneItems.Add(new LeftWind(dr, Mat));

		dr = new DrawDescr();
		dr.centx = 0.4944417f;
		dr.centy = 0.2188889f;
		dr.hl = 0.02f;
		SceneItems.Add(new LeftWind(dr, Mat));

		ball = du.DrawCircle(0.09305284f, 0.8588889f, 0.01f, 0.5f, Mat);
		Ready();
	}
	protected override int GetGreenLimit() {
		return 2;
	}
}

/// <summary>
/// Scene 38: a layout like scene 37, with narrower shelves, an extra upright in front of them, one
/// RightWind near the top and one GravityZero at the far left.
/// </summary>
public class S38 : PlayScene {
	public S38(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange)
	 : base(p_Mat, p_physMat, p_SceneChange) {
		SceneID = 38;
	}

	public override void Run(System.Object obj = null) {
		Init();
		lineHealth = 4;

		lines.Add(du.drawlineDirect(0.0f, 0.9f, 1f , 0.9f, Mat, physMat, false, 4));

		lines.Add(du.drawlineDirect(0.002777785f, 0.02222657f, 0.9999973f, 0.02222657f, Mat, physMat,false, 4));

		// Centre y 0.4811 with hl 0.06 gives about 0.421 to 0.541. That lies between the shelves
		// at y 0.3889 and 0.5689, which start at x 0.789.
		targetDescr.centx = 0.9083334f;
		targetDescr.centy = 0.4811111f;
		targetDescr.hl = 0.06f;
		DrawTarget(targetDescr);

		lines.Add(du.drawlineDirect(0.9715278f, 0.5688889f, 0.7888889f, 0.5688889f, Mat, physMat,false, 4));

		lines.Add(du.drawlineDirect(0.9715251f, 0.3888889f, 0.7888889f, 0.3888889f, Mat, physMat,false, 4));

		// An upright at x 0.625 from y 0.46 down to 0.27 stands in front of the shelf opening.
		lines.Add(du.drawlineDirect(0.6249973f, 0.4588889f, 0.6249973f, 0.2744444f, Mat, physMat, false,4));

		DrawDescr dr = new DrawDescr();
			dr.centx = 0.684025f;
			dr.centy = 0.7633333f;
			dr.hl = 0.02f;
		// The only wind item in this scene made as RightWind. The other three are LeftWind.
		SceneItems.Add(new RightWind(dr, Mat));
			dr = new DrawDescr();
			dr.centx = 0.559025f;
			dr.centy = 0.6177778f;
			dr.hl = 0.02f;
		SceneItems.Add(new LeftWind(dr, Mat));
			dr = new DrawDescr();
			dr.centx = 0.5694417f;
			dr.centy = 0.1466667f;
			dr.hl = 0.02f;
		SceneItems.Add(new LeftWind(dr, Mat));
			dr = new DrawDescr();
			dr.centx = 0.3520806f;
			dr.centy = 0.4822222f;
			dr.hl = 0.02f;
		SceneItems.Add(new LeftWind(dr, Mat));
		dr = new DrawDescr();
		dr.centx = 0.08263618f;
			dr.centy = 0.4977778f;
			dr.hl = 0.02f;
		SceneItems.Add(new GravityZero(dr, Mat));



		ball = du.DrawCircle(0.07638618f, 0.8644444f, 0.01f, 0.5f, Mat);
		Ready();
	}
	protected override int GetGreenLimit() {
		return 4;
	}
}

/// <summary>
/// Scene 39: three alike fixtures at different heights, each with a LeftWind just off its left end.
/// There are two Bomb items on the left, and the target sits high on the right.
/// </summary>
public class S39 : PlayScene {
	public S39(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange)
	 : base(p_Mat, p_physMat, p_SceneChange) {
		SceneID = 39;
	}


	public override void Run(System.Object obj = null) {
		Init();
		lineHealth = 4;
		lines.Add(du.drawlineDirect(0.0f, 0.9f, 1f , 0.9f, Mat, physMat, false, 4));

		lines.Add(du.drawlineDirect(0.3731283f, 0.1911154f, 0.5772949f, 0.1911154f, Mat, physMat,false, 4));

		lines.Add(du.drawlineDirect(0.4467394f, 0.1933333f, 0.4981283f, 0.2588889f, Mat, physMat,false, 4));

		lines.Add(du.drawlineDirect(0.4502116f, 0.1844444f, 0.5057672f, 0.1322222f, Mat, physMat,false, 4));

		lines.Add(du.drawlineDirect(0.5786838f, 0.1922222f, 0.5786838f, 0.2566667f, Mat, physMat,false, 4));

		// The wind sits at x 0.3495, just left of the base's start at 0.3731, and almost level
		// with it (y 0.1889 against 0.1911). Each of the other two fixtures gets a LeftWind placed
		// the same way.
		DrawDescr dr = new DrawDescr();
		dr.centx = 0.3495171f;
		dr.centy = 0.1888889f;
		dr.hl = 0.02f;
		SceneItems.Add(new LeftWind(dr, Mat));

		// The second fixture repeats the first shape at y 0.6, with its upright at x 0.570.
		lines.Add(du.drawlineDirect(0.3641005f, 0.6f, 0.5724338f, 0.6f, Mat, physMat,false, 4));

		lines.Add(du.drawlineDirect(0.460414f, 0.6011111f, 0.4965251f, 0.6688889f, Mat, physMat, false, 4));

		lines.Add(du.drawlineDirect(0.4624973f, 0.5911111f, 0.5076362f, 0.5488889f, Mat, physMat,false, 4));

		lines.Add(du.drawlineDirect(0.5701362f, 0.6f, 0.5701362f, 0.6688889f, Mat, physMat,false, 4));

		dr = new DrawDescr();
		dr.centx = 0.3465251f;
		dr.centy = 0.6f;
		dr.hl = 0.02f;
		SceneItems.Add(new LeftWind(dr, Mat));

		// Both Bomb items sit near x 0.14 to 0.16, one level with each of the first two fixtures.
		dr = new DrawDescr();
		dr.centx = 0.1374973f;
		dr.centy = 0.1611111f;
		dr.hl = 0.02f;
		SceneItems.Add(new Bomb(dr, Mat));

		dr = new DrawDescr();
		dr.centx = 0.1583306f;
		dr.centy = 0.5922222f;
		dr.hl = 0.02f;
		SceneItems.Add(new Bomb(dr, Mat));

		// The third fixture is shifted right to x 0.614 to 0.835 at y 0.402. Its LeftWind follows
		// at x 0.598.
		lines.Add(du.drawlineDirect(0.6138862f, 0.4022222f, 0.8354139f, 0.4022222f, Mat, physMat,false, 4));

		lines.Add(du.drawlineDirect(0.7118028f, 0.4055555f, 0.7486084f, 0.4811111f, Mat, physMat,false, 4));

		lines.Add(du.drawlineDirect(0.7159695f, 0.3955556f, 0.759025f, 0.3466667f, Mat, physMat,false, 4));

		lines.Add(du.drawlineDirect(0.8347195f, 0.4022222f, 0.8347195f, 0.4755556f, Mat, physMat,false, 4));

		dr = new DrawDescr();
		dr.centx = 0.597914f;
		dr.centy = 0.4022222f;
		dr.hl = 0.02f;
		SceneItems.Add(new LeftWind(dr, Mat));

		// The target at y 0.642 is above the third fixture and to the right of its upright at x
		// 0.835.
		targetDescr.centx = 0.8770806f;
		targetDescr.centy = 0.6422222f;
		targetDescr.hl = 0.05f;
		DrawTarget(targetDescr);

		ball = du.DrawCircle(0.04096951f, 0.86f, 0.01f, 0.5f, Mat);
		Ready();
	}

	protected override int GetGreenLimit() {
		return 3;
	}
}

/// <summary>
/// Scene 4: a boxed field with two pillars and the target to the right of them.
/// </summary>
public class S4 : PlayScene {
	public S4(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange)
	 : base(p_Mat, p_physMat, p_SceneChange) {
		SceneID = 4;
	}

	public override void Run(System.Object obj = null) {
		// This is the only scene here that does not set lineHealth, so it keeps whatever value it
		// has after Init.
		Init();
		lines.Add(du.drawlineDirect(0.0f, 0.9f, 1f, 0.9f, Mat, physMat, false, 4));
		lines.Add(du.drawlineDirect(0.0f, 0.1f, 0.0f, 0.9f, Mat, physMat, false, 4));
		lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat, false, 4));
		// Two pillars at x 0.4 and 0.7 run from y 0.2 to 0.5. The ball starts at x 0.2, left of
		// both.
		lines.Add(du.drawlineDirect(0.4f, 0.2f, 0.4f, 0.5f, Mat, physMat, false, 4));
		lines.Add(du.drawlineDirect(0.7f, 0.2f, 0.7f, 0.5f, Mat, physMat, false, 4));
		ball = du.DrawCircle(0.2f, 0.7f, 0.01f, 0.5f, Mat);
		// Centre x 0.85 with hl 0.05 spans 0.8 to 0.9, between the second pillar at 0.7 and the
		// wall at 1.
		targetDescr.centx = 0.85f;
		targetDescr.centy = 0.4f;
		targetDescr.hl = 0.05f;
		DrawTarget(targetDescr);
		Ready();
	}

	protected override int GetGreenLimit() {
		return 2;
	}
}

/// <summary>
/// Scene 40: four long slanted lines, with one RightWind, one GravityZero and one GravityInc.
/// </summary>
public class S40 : PlayScene {
	public S40(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange)
	 : base(p_Mat, p_physMat, p_SceneChange) {
		SceneID = 40;
	}



	public override void Run(System.Object obj = null) {
		Init();
		lineHealth = 4;

		lines.Add(du.drawlineDirect(0.0f, 0.9f, 1f , 0.9f, Mat, physMat, false, 4));

		// Each of these four lines runs on a slant instead of being level or upright. The first
		// starts near the top line at y 0.884 and slopes down to the left.
		lines.Add(du.drawlineDirect(0.4736084f, 0.8844444f, 0.215275f, 0.5166667f, Mat, physMat,false, 4));

		lines.Add(du.drawlineDirect(0.003472209f, 0.4255556f, 0.3138889f, 0.08333334f, Mat, physMat,false, 4));

		lines.Add(du.drawlineDirect(0.4354167f, 0.08222222f, 0.6256945f, 0.4755556f, Mat, physMat,false, 4));

		lines.Add(du.drawlineDirect(0.5951389f, 0.8777779f, 0.9923611f, 0.41f, Mat, physMat,false, 4));

		// The centre x 0.6257 equals the upper x of the line drawn just above it, which rises from
		// (0.435, 0.082) to (0.626, 0.476).
		targetDescr.centx = 0.6256945f;
		targetDescr.centy = 0.2044444f;
		targetDescr.hl = 0.03f;
		DrawTarget(targetDescr);
		DrawDescr dr = new DrawDescr();
		dr.centx = 0.4916667f;
		dr.centy = 0.53f;
		dr.hl = 0.02f;
		SceneItems.Add(new RightWind(dr, Mat));

		dr = new DrawDescr();
		dr.centx = 0.3013889f;
		dr.centy = 0.2422222f;
		dr.hl = 0.02f;
		SceneItems.Add(new GravityZero(dr, Mat));

		dr = new DrawDescr();
		dr.centx = 0.7875f;
		dr.centy = 0.5188889f;
		dr.hl = 0.02f;
		// The only GravityInc in this file. It sits right of centre, below the last slanted line.
		SceneItems.Add(new GravityInc(dr, Mat));

		ball = du.DrawCircle( 0.2208333f, 0.8633333f, 0.01f, 0.5f, Mat);
		Ready();
	}

	protected override int GetGreenLimit() {
		return 3;
	}

}

/// <summary>
/// Scene 41: a walled field crossed by many short slanted lines, with a single Bomb near the top
/// right.
/// </summary>
public class S41 : PlayScene {
	public S41(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange)
	 : base(p_Mat, p_physMat, p_SceneChange) {
		SceneID = 41;
	}

	public override void Run(System.Object obj = null) {
		Init();
		lineHealth = 4;

		lines.Add(du.drawlineDirect(0.0f, 0.9f, 1f , 0.9f, Mat, physMat, false, 4));
		// Side walls at x 1 and x 0 from y 0.1 to 0.9 enclose the field. The ball starts at x
		// 0.038, close to the left wall.
		lines.Add(du.drawlineDirect(1f  , 0.1f, 1f , 0.9f, Mat, physMat, false, 4));
		lines.Add(du.drawlineDirect(0.0f, 0.1f, 0f , 0.9f, Mat, physMat, false, 4));
		// Short segments pair off near the left wall, each pair on the same slant: one at y 0.57
		// to 0.66 with one above it up to 0.89, and one at 0.34 to 0.40 with a longer one up to
		// 0.89.
		lines.Add(du.drawlineDirect(0.005552828f, 0.5666667f, 0.08124727f, 0.6555555f, Mat, physMat,false, 4));

		lines.Add(du.drawlineDirect(0.1305528f, 0.7044445f, 0.2583306f, 0.89f, Mat, physMat,false, 4));

		lines.Add(du.drawlineDirect(0.009719521f, 0.3377777f, 0.09235841f, 0.4044445f, Mat, physMat,false, 4));
		lines.Add(du.drawlineDirect(0.1513862f, 0.4544444f, 0.4423584f, 0.8866667f, Mat, physMat,false, 4));

		lines.Add(du.drawlineDirect(0.2305528f, 0.5555556f, 0.3055528f, 0.3911111f, Mat, physMat,false, 4));

		lines.Add(du.drawlineDirect(0.3451362f, 0.3011111f, 0.4236084f, 0.1466666f, Mat, physMat,false, 4));

		lines.Add(du.drawlineDirect(0.3368028f, 0.7111111f, 0.4798584f, 0.3744445f, Mat, physMat,false, 4));

		lines.Add(du.drawlineDirect(0.5194417f, 0.2966666f, 0.6430528f, 0.0811111f, Mat, physMat,false, 4));

		lines.Add(du.drawlineDirect(0.5555528f, 0.2411111f, 0.6368029f, 0.3055556f, Mat, physMat,false, 4));

		// The longest slanted line rises from (0.713, 0.353) to near the right wall at (0.990,
		// 0.542). The target at y 0.257 lies below it.
		lines.Add(du.drawlineDirect(0.7131917f, 0.3533333f, 0.9895806f, 0.5422222f, Mat, physMat,false, 4));

		targetDescr.centx = 0.891664f;
		targetDescr.centy = 0.2566667f;
		targetDescr.hl = 0.03f;
		DrawTarget(targetDescr);

		ball = du.DrawCircle(0.03819173f, 0.8655556f, 0.01f, 0.5f, Mat);

		// The Bomb is added after the ball is created. In other scenes the items come first, and
		// the order differs only in this and in scene 36's last line.
		DrawDescr dr = new DrawDescr();

		dr.centx = 0.8576389f;
		dr.centy = 0.7611154f;
		dr.hl = 0.02f;
		SceneItems.Add(new Bomb(dr, Mat));

		Ready();
	}

	protected override int GetGreenLimit() {
		return 4;
	}
}

/// <summary>
/// Scene 42: seventeen lines forming a series of walls, with the target high on the right inside an
/// open box. It returns the largest value in this file.
/// </summary>
public class S42 : PlayScene {
	public S42(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange)
	 : base(p_Mat, p_physMat, p_SceneChange) {
		SceneID = 42;
	}

	public override void Run(System.Object obj = null) {
		Init();
		lineHealth = 4;

		lines.Add(du.drawlineDirect(0.0f, 0.9f, 1f , 0.9f, Mat, physMat, false, 4));

		// Several lines here share or nearly share endpoints to form joined walls. For example,
		// the first ends at (0.2382, 0.3) and the next starts at (0.2389, 0.3).
		lines.Add(du.drawlineDirect(0.3729167f, 0.08333334f, 0.2381945f, 0.3f, Mat, physMat, false, 4));

		lines.Add(du.drawlineDirect(0.2388889f, 0.3f, 0.2388889f, 0.5333334f, Mat, physMat,false, 4));

		lines.Add(du.drawlineDirect(0.2555556f, 0.768889f, 0.4222222f, 0.5577778f, Mat, physMat,false, 4));

		lines.Add(du.drawlineDirect( 0.4208333f, 0.5566667f, 0.4208333f, 0.31f, Mat, physMat,false, 4));

		lines.Add(du.drawlineDirect(0.2569444f, 0.7666667f, 0.2569444f, 0.8855556f, Mat, physMat,false, 4));

		lines.Add(du.drawlineDirect(0.6201389f, 0.07667103f, 0.7756944f, 0.07667103f, Mat, physMat,false, 4));

		lines.Add(du.drawlineDirect(0.7756944f, 0.07555556f, 0.9486111f, 0.2811111f, Mat, physMat, false, 4));

		lines.Add(du.drawlineDirect(0.6152778f, 0.2877778f, 0.76875f, 0.2877778f, Mat, physMat, false, 4));

		lines.Add(du.drawlineDirect(0.6159722f, 0.2888889f, 0.4194444f, 0.56f, Mat, physMat, false, 4));

		// A right-hand wall at x 0.9403 runs from y 0.461 to 0.891, and a shelf at y 0.4656 runs
		// left from its foot.
		lines.Add(du.drawlineDirect(0.9402778f, 0.4611111f, 0.9402778f, 0.8911111f, Mat, physMat, false, 4));

		lines.Add(du.drawlineDirect(0.9395834f, 0.4655555f, 0.7333333f, 0.4655555f, Mat, physMat, false, 4));

		lines.Add(du.drawlineDirect(0.6479167f, 0.4666667f, 0.4881944f, 0.4666667f, Mat, physMat, false, 4));

		lines.Add(du.drawlineDirect(0.6395833f, 0.5777778f, 0.6395833f, 0.6866667f, Mat, physMat, false, 4));

		lines.Add(du.drawlineDirect(0.6381944f, 0.6855556f, 0.4743056f, 0.6855556f, Mat, physMat, false, 4));

		lines.Add(du.drawlineDirect(0.7430556f, 0.5844445f, 0.7430556f, 0.6888889f, Mat, physMat, false, 4));

		// This ledge at y 0.6856, from x 0.742 to 0.873, is under the target at y 0.808. The wall
		// at x 0.9403 is beside it.
		lines.Add(du.drawlineDirect(0.7423611f, 0.6855556f, 0.8729166f, 0.6855556f, Mat, physMat, false, 4));

		targetDescr.centx = 0.8125f;
		targetDescr.centy = 0.8077778f;
		targetDescr.hl = 0.03f;
		DrawTarget(targetDescr);

		ball = du.DrawCircle(0.07430556f, 0.8555555f, 0.01f, 0.5f, Mat);
		Ready();
	}

	protected override int GetGreenLimit() {
		return 7;
	}
}

/// <summary>
/// Scene 43: four upright walls across the field, with lineHealth lowered to 2.
/// </summary>
public class S43 : PlayScene {
	public S43(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange)
	 : base(p_Mat, p_physMat, p_SceneChange) {
		SceneID = 43;
	}

	public override void Run(System.Object obj = null) {
		Init();
		lineHealth = 2;

		lines.Add(du.drawlineDirect(0.0f, 0.9f, 1f , 0.9f, Mat, physMat, false, 4));

		// The walls alternate. The ones at x 0.197 and 0.567 rise from near the bottom to about y
		// 0.46, and the ones at x 0.380 and 0.742 hang from about y 0.38 to the top line. This
		// leaves gaps alternately above and below.
		lines.Add(du.drawlineDirect(0.1969699f, 0.4576866f, 0.1969699f, 0.03546438f, Mat, physMat,false, 4));

		lines.Add(du.drawlineDirect(0.3796088f, 0.386671f, 0.3796088f, 0.8855599f, Mat, physMat,false, 4));

		lines.Add(du.drawlineDirect(0.5671088f, 0.4544488f, 0.5671088f, 0.02889323f, Mat, physMat, false, 4));

		lines.Add(du.drawlineDirect(0.7421088f, 0.38f, 0.7421088f, 0.8866667f, Mat, physMat, false, 4));

		// The target at x 0.880 is right of the last wall at 0.742.
		targetDescr.centx = 0.8803033f;
		targetDescr.centy = 0.5466667f;
		targetDescr.hl = 0.03f;
		DrawTarget(targetDescr);

		ball = du.DrawCircle(0.0525255f, 0.8544444f, 0.01f, 0.5f, Mat);

		Ready();
	}

	protected override int GetGreenLimit() {
		return 4;
	}
}

/// <summary>
/// Scene 44: eight scattered segments, with the ball starting at x 0.394 and the target near the
/// right edge. lineHealth is 2.
/// </summary>
public class S44 : PlayScene {
	public S44(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange)
	 : base(p_Mat, p_physMat, p_SceneChange) {
		SceneID = 44;
	}

	public override void Run(System.Object obj = null) {
		Init();
		lineHealth = 2;

		lines.Add(du.drawlineDirect(0.0f, 0.9f, 1f , 0.9f, Mat, physMat, false, 4));

		lines.Add(du.drawlineDirect(0.4520833f, 0.7911111f, 0.65625f, 0.6533333f,  Mat, physMat,false, 4));

		lines.Add(du.drawlineDirect(0.74375f, 0.3733333f, 0.8791667f, 0.61f,  Mat, physMat,false, 4));

		lines.Add(du.drawlineDirect(0.4493056f, 0.2644444f, 0.4513889f, 0.5688889f,  Mat, physMat,false, 4));

		lines.Add(du.drawlineDirect(0.3048611f, 0.3722222f, 0.1513889f, 0.5922222f,  Mat, physMat,false, 4));

		lines.Add(du.drawlineDirect(0.1652778f, 0.7088889f, 0.3451389f, 0.7533333f,  Mat, physMat,false, 4));

		lines.Add(du.drawlineDirect(0.2416667f, 0.1222222f, 0.3659722f, 0.09666666f,  Mat, physMat,false, 4));

		lines.Add(du.drawlineDirect(0.56875f, 0.3188889f, 0.7340278f, 0.2055556f,  Mat, physMat,false, 4));


		// Here the ball is created before the target is drawn, the reverse of most scenes.
		ball = du.DrawCircle(0.39375f, 0.8355556f, 0.01f, 0.5f, Mat);
		targetDescr.centx = 0.9104167f;
		targetDescr.centy = 0.4233333f;
		targetDescr.hl = 0.03f;
		DrawTarget(targetDescr);
		Ready();
	}

	protected override int GetGreenLimit() {
		return 3;
	}
}

/// <summary>
/// Scene 45: a closed ring of sixteen short segments around the target.
/// </summary>
public class S45 : PlayScene {
	public S45(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange)
	 : base(p_Mat, p_physMat, p_SceneChange) {
		SceneID = 45;
	}

	public override void Run(System.Object obj = null) {
		Init();
		lineHealth = 4;
		lines.Add(du.drawlineDirect(0.0f, 0.9f, 1f , 0.9f, Mat, physMat, false, 4));

		// Every ring segment passes true as the seventh argument, while all other lines in this
		// file pass false. Each segment starts at or near the point where the one before it ended,
		// for example (0.4062, 0.6378) then (0.4062, 0.6333).
		lines.Add(du.drawlineDirect(0.4499973f, 0.6933333f, 0.4062473f, 0.6377778f, Mat, physMat, true, 4));

		lines.Add(du.drawlineDirect(0.4062473f, 0.6333333f, 0.3687473f, 0.57f, Mat, physMat, true, 4));

		lines.Add(du.drawlineDirect(0.3687473f, 0.5655556f, 0.3548584f, 0.4866667f, Mat, physMat, true, 4));

		lines.Add(du.drawlineDirect(0.3562473f, 0.4833333f, 0.3548584f, 0.4055555f, Mat, physMat, true, 4));

		lines.Add(du.drawlineDirect(0.3576362f, 0.4022222f, 0.379164f, 0.3422222f, Mat, physMat, true, 4));

		lines.Add(du.drawlineDirect(0.3826362f, 0.3377777f, 0.4243028f, 0.2888889f, Mat, physMat, true, 4));

		lines.Add(du.drawlineDirect(0.4256917f, 0.2877778f, 0.4868028f, 0.2688889f, Mat, physMat, true, 4));

		lines.Add(du.drawlineDirect(0.4895806f, 0.2677778f, 0.5472195f, 0.2733333f, Mat, physMat, true, 4));

		lines.Add(du.drawlineDirect(0.5513862f, 0.2733333f, 0.5923584f, 0.31f, Mat, physMat, true, 4));

		lines.Add(du.drawlineDirect(0.5958306f, 0.3166667f, 0.622914f, 0.3822222f, Mat, physMat, true, 4));

		lines.Add(du.drawlineDirect(0.6243029f, 0.39f, 0.6388862f, 0.4688889f, Mat, physMat, true, 4));

		lines.Add(du.drawlineDirect(0.6388862f, 0.4755556f, 0.6284695f, 0.5544444f, Mat, physMat, true, 4));

		lines.Add(du.drawlineDirect(0.6305528f, 0.5555556f, 0.6013862f, 0.6166667f, Mat, physMat, true, 4));

		lines.Add(du.drawlineDirect(0.6006917f, 0.6177778f, 0.5541639f, 0.6588889f, Mat, physMat, true, 4));

		lines.Add(du.drawlineDirect(0.5493028f, 0.6655555f, 0.5131918f, 0.6966667f, Mat, physMat, true, 4));

		// The last segment ends at (0.4535, 0.6956), back beside the first one's start at (0.45,
		// 0.693), which closes the ring.
		lines.Add(du.drawlineDirect(0.5111084f, 0.6944444f, 0.4534695f, 0.6955556f, Mat, physMat, true, 4));

		// The centre (0.4958, 0.49) lies inside the ring, whose points reach from about x 0.355 to
		// 0.639 and y 0.269 to 0.697.
		targetDescr.centx = 0.4958306f;
		targetDescr.centy = 0.49f;
		targetDescr.hl = 0.05f;
		DrawTarget(targetDescr);

		// The ball starts at x 0.608, above the ring's right side and under the top line.
		ball = du.DrawCircle(0.6083333f, 0.8622222f, 0.01f, 0.5f, Mat);
		Ready();
	}

	protected override int GetGreenLimit() {
		return 3;
	}
}

/// <summary>
/// Scene 46: the shelves of scene 37 at different heights, with ten LeftWind items, one GravityZero
/// at the far left, and lineHealth 2.
/// </summary>
public class S46 : PlayScene {
	public S46(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange)
	 : base(p_Mat, p_physMat, p_SceneChange) {
		SceneID = 46;
	}

	public override void Run(System.Object obj = null) {
		Init();
		lineHealth = 2;

		lines.Add(du.drawlineDirect(0.0f, 0.9f, 1f , 0.9f, Mat, physMat, false, 4));

		lines.Add(du.drawlineDirect(0.002777785f, 0.02222657f, 0.9999973f, 0.02222657f, Mat, physMat, false, 4));

		// Centre y 0.4878 with hl 0.07 spans about 0.418 to 0.558. That lies between the shelves
		// at y 0.3822 and 0.5878, which start at x 0.797.
		targetDescr.centx = 0.902775f;
		targetDescr.centy = 0.4877778f;
		targetDescr.hl = 0.07f;
		DrawTarget(targetDescr);

		lines.Add(du.drawlineDirect(0.9743028f, 0.5877778f, 0.7972195f, 0.5877778f, Mat, physMat, false, 4));

		lines.Add(du.drawlineDirect(0.9749973f, 0.3822222f, 0.7972195f, 0.3822222f, Mat, physMat, false, 4));

		// Three LeftWind items at x of about 0.71 line up just left of the shelf openings. The
		// rest are spread across the middle of the field, near the top line and near the bottom
		// line.
		DrawDescr dr = new DrawDescr();
		dr.centx = 0.7173584f;
		dr.centy = 0.5833333f;
		dr.hl = 0.02f;
		SceneItems.Add(new LeftWind(dr, Mat));

		dr = new DrawDescr();
		dr.centx = 0.7124973f;
		dr.centy = 0.4766667f;
		dr.hl = 0.02f;
		SceneItems.Add(new LeftWind(dr, Mat));

		dr = new DrawDescr();
		dr.centx = 0.7180529f;
		dr.centy = 0.3877778f;
		dr.hl = 0.02f;
		SceneItems.Add(new LeftWind(dr, Mat));

		dr = new DrawDescr();
		dr.centx = 0.5423584f;
		dr.centy = 0.8411111f;
		dr.hl = 0.02f;
		SceneItems.Add(new LeftWind(dr, Mat));

		dr = new DrawDescr();
		dr.centx = 0.5631917f;
		dr.centy = 0.1f;
		dr.hl = 0.02f;
		SceneItems.Add(new LeftWind(dr, Mat));

		dr = new DrawDescr();
		dr.centx = 0.6159695f;
		dr.centy = 0.4755556f;
		dr.hl = 0.02f;
		SceneItems.Add(new LeftWind(dr, Mat));

		dr = new DrawDescr();
		dr.centx = 0.4895806f;
		dr.centy = 0.6055555f;
		dr.hl = 0.02f;
		SceneItems.Add(new LeftWind(dr, Mat));

		dr = new DrawDescr();
		dr.centx = 0.4965251f;
		dr.centy = 0.2866667f;
		dr.hl = 0.02f;
		SceneItems.Add(new LeftWind(dr, Mat));

		dr = new DrawDescr();
		dr.centx = 0.3361084f;
		dr.centy = 0.5411111f;
		dr.hl = 0.02f;
		SceneItems.Add(new LeftWind(dr, Mat));

		dr = new DrawDescr();
		dr.centx = 0.3381917f;
		dr.centy = 0.3611111f;
		dr.hl = 0.02f;
		SceneItems.Add(new LeftWind(dr, Mat));

		// The GravityZero at x 0.080 sits under the ball's start at x 0.061, as in scene 38.
		dr = new DrawDescr();
		dr.centx = 0.0798584f;
		dr.centy = 0.5177778f;
		dr.hl = 0.02f;
		SceneItems.Add(new GravityZero(dr, Mat));
		ball = du.DrawCircle(0.0611084f, 0.8733333f, 0.01f, 0.5f, Mat);
		Ready();
	}

	/// <summary>
	/// Returns 5 for this scene.
	/// </summary>
	protected override int GetGreenLimit() {
		return 5;
	}
}
