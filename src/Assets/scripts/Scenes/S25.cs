/*
 * Builds scene 25 when Run is called. Init runs first, then one line, three gravity items, the
 * target and the ball are created, and Ready is called last, after all of them exist.
 * GetGreenLimit gives this scene's value of 5 to the PlayScene base.
 */
using UnityEngine;

/// <summary>
/// Gravity is increased 2x
/// </summary>
public class S25 : PlayScene
{

    /// <summary>
    /// Constructor
    /// </summary>
    public S25(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange):base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 25;
    }

	public override void Run(object obj = null)
	{
        Init();
        lineHealth = 4;

        // This is the scene's only line, spanning the full width from x 0 to 1 at y 0.9, so every
        // item, the target and the ball stand apart from any other geometry.
        lines.Add(du.drawlineDirect(  0f,  0.9f,      1f, 0.9f, Mat, physMat, false, 4));
        
        //gravity inc
        DrawDescr dd= new DrawDescr();
        dd.centx = 0.1835259f;
        dd.centy = 0.3512977f;
        dd.hl = 0.02f;
        SceneItems.Add(new GravityInc(dd, Mat));

        //gravity inc
        dd = new DrawDescr();
        dd.centx = 0.8119981f;
        dd.centy = 0.3601866f;
        dd.hl = 0.02f;
        SceneItems.Add(new GravityInc(dd, Mat));

        //gravity dec
        dd = new DrawDescr();
        dd.centx = 0.894637f;
        dd.centy = 0.4457422f;
        dd.hl = 0.02f;
        SceneItems.Add(new GravityDec(dd, Mat));

        //target
        targetDescr.centx = 0.7772759f;
        targetDescr.centy = 0.8322222f;
        targetDescr.hl = 0.04f;
        DrawTarget(targetDescr);
        
        //player
        ball = du.DrawCircle(0.3376926f, 0.8533334f, 0.01f, 0.5f, Mat);
        Ready();
	}

    protected override int GetGreenLimit()
    {
        return 5;
    }
}
