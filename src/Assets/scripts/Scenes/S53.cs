/*
 * Builds a level whose target is ringed by short segments. Run calls Init and adds lines, then
 * creates the ball, draws the target, and calls Ready. Only the top border of the frame is drawn.
 * GetGreenLimit returns 5.
 */
using UnityEngine;

public class S53 : PlayScene
{
	public S53(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange)
		: base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 53;
    }

    public override void Run(object obj = null)
    {
        Init();
        // Set to 2 after Init, overriding any earlier value.
        lineHealth = 2;
		lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat, false));
		// These fifteen segments run roughly end to end in a ring spanning x 0.107 to 0.329 and y
		// 0.296 to 0.656. The ring starts at (0.210, 0.656) and returns to (0.212, 0.652). They
		// use drawlineDirect's defaults for the trailing arguments.
		lines.Add(du.drawlineDirect(0.2101834f, 0.6555599f, 0.1657389f, 0.636671f, Mat, physMat));
		lines.Add(du.drawlineDirect(0.1657389f, 0.636671f, 0.1254612f, 0.5811154f, Mat, physMat));
		lines.Add(du.drawlineDirect(0.1240723f, 0.5744488f, 0.1094889f, 0.5011154f, Mat, physMat));
		lines.Add(du.drawlineDirect(0.1094889f, 0.4944488f, 0.1067112f, 0.4355599f, Mat, physMat));
		lines.Add(du.drawlineDirect(0.1087945f, 0.4277821f, 0.1233778f, 0.3600043f, Mat, physMat));
		lines.Add(du.drawlineDirect(0.1275445f, 0.3544488f, 0.1768501f, 0.306671f, Mat, physMat));
		lines.Add(du.drawlineDirect(0.1824056f, 0.3000043f, 0.2414334f, 0.296671f, Mat, physMat));
		lines.Add(du.drawlineDirect(0.2442111f, 0.2955599f, 0.2699056f, 0.3233377f, Mat, physMat));
		lines.Add(du.drawlineDirect(0.2719889f, 0.3255599f, 0.3067112f, 0.3988932f, Mat, physMat));
		lines.Add(du.drawlineDirect(0.3074056f, 0.4033377f, 0.3185167f, 0.456671f, Mat, physMat));
		lines.Add(du.drawlineDirect(0.3192112f, 0.4622266f, 0.3289334f, 0.526671f, Mat, physMat));
		lines.Add(du.drawlineDirect(0.3268501f, 0.5311155f, 0.3081f, 0.5822266f, Mat, physMat));
		lines.Add(du.drawlineDirect(0.3067112f, 0.5855599f, 0.2831f, 0.6133377f, Mat, physMat));
		lines.Add(du.drawlineDirect(0.2789334f, 0.6177821f, 0.2574056f, 0.6400043f, Mat, physMat));
		lines.Add(du.drawlineDirect(0.2581f, 0.6422266f, 0.2115723f, 0.6522266f, Mat, physMat));
		// Four longer segments pass false and sit outside the ring: two to its left and two to its
		// right.
		lines.Add(du.drawlineDirect(0.07823893f, 0.6788932f, 0.1824056f, 0.8200043f, Mat, physMat, false));
		lines.Add(du.drawlineDirect(0.07499999f, 0.2988932f, 0.1944444f, 0.106671f, Mat, physMat, false));
		lines.Add(du.drawlineDirect(0.40625f, 0.3255599f, 0.5166667f, 0.146671f, Mat, physMat, false));
		lines.Add(du.drawlineDirect(0.3486111f, 0.8077822f, 0.4256944f, 0.6222265f, Mat, physMat, false));
		

		// The ball starts at (0.797, 0.858), on the far side from the ring.
		ball = du.DrawCircle(0.7965278f, 0.8577821f, 0.01f, 0.5f, Mat);
        // The target centre (0.208, 0.483) lies inside the ring.
        targetDescr.centx = 0.2083333f;
        targetDescr.centy = 0.4833377f;
        targetDescr.hl = 0.04f;
        DrawTarget(targetDescr);


        Ready();
    }

	protected override int GetGreenLimit()
	{
		return 5;
	}
}
