/*
 * Builds scene 57. After Init(), it adds two full-width segments, a target between two horizontal
 * segments, a vertical segment at smaller x than those, five wind items and one GravityZero item,
 * then assigns the ball and calls Ready().
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class S57 : PlayScene
{
    public S57(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 57;
    }

    public override void Run(object obj = null)
    {
        Init();
        lineHealth = 2;
        lines.Add(du.drawlineDirect(0.0f*csx, 0.9f*csy, 1.0f*csx, 0.9f*csy, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0.002777785f*csx, 0.02222657f*csy, 0.9999973f*csx, 0.02222657f*csy, Mat, physMat, false, 4));
       
        targetDescr.centx = 0.9201362f*csx;
        targetDescr.centy = 0.4977778f*csy;
        // The hl of 0.05 is unscaled, like the wind items' 0.02.
        targetDescr.hl = 0.05f;
        DrawTarget(targetDescr); 
       
        // The flanking segments at y 0.5744 and 0.4222 bracket the target's centre y of 0.4978;
        // both end at x 0.8306.
        lines.Add(du.drawlineDirect( 0.9749973f*csx, 0.5744445f*csy, 0.8305528f*csx, 0.5744445f*csy, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect( 0.9743028f*csx, 0.4222222f*csy, 0.8305528f*csx, 0.4222222f*csy, Mat, physMat, false, 4));
        
        // Vertical segment at x 0.6979 from y 0.57 to 0.4467. This range includes the target's
        // centre y of 0.4978, and the segment lies at smaller x than the flanking segments' inner
        // ends.
        lines.Add(du.drawlineDirect(0.6979139f*csx, 0.5700000f*csy, 0.6979139f*csx, 0.4466667f*csy, Mat, physMat, false, 4));
        
        // Two RightWind items sit at x about 0.76 (y 0.77 and 0.21), followed by three LeftWind
        // items at x 0.56, 0.58 and 0.45. The last, at y 0.5022, is nearly level with the target.
        DrawDescr ld5 = new DrawDescr();
        ld5.centx = 0.7569417f*csx;
        ld5.centy = 0.7666667f*csy;
        ld5.hl = 0.02f;
        SceneItems.Add(new RightWind(ld5, Mat)); 
        
        DrawDescr ld4 = new DrawDescr();
        ld4.centx = 0.7659695f*csx;
        ld4.centy = 0.2088889f*csy;
        ld4.hl = 0.02f;
        SceneItems.Add(new RightWind(ld4, Mat));
        

        DrawDescr ld3 = new DrawDescr();
        ld3.centx = 0.5645806f*csx;
        ld3.centy = 0.6511111f*csy;
        ld3.hl = 0.02f;
        SceneItems.Add(new LeftWind(ld3, Mat));
        
        DrawDescr ld2 = new DrawDescr();
        ld2.centx = 0.5777751f*csx;
        ld2.centy = 0.3066667f*csy;
        ld2.hl = 0.02f;
        SceneItems.Add(new LeftWind(ld2, Mat));

        DrawDescr ld = new DrawDescr();
        ld.centx = 0.4486084f*csx;
        ld.centy = 0.5022222f*csy;
        ld.hl = 0.02f;
        SceneItems.Add(new LeftWind(ld, Mat));

        // GravityZero at (0.0667, 0.5211), close to the ball's x of 0.0562.
        DrawDescr ld11 = new DrawDescr();
        ld11.centx = 0.06666395f*csx;
        ld11.centy = 0.5211111f*csy;
        ld11.hl = 0.02f;
        SceneItems.Add(new GravityZero(ld11, Mat));
     
        ball = du.DrawCircle(0.05624729f*csx, 0.8622222f*csy, 0.01f, 0.5f,  Mat);
        
        Ready();

    }
    
    /// <summary>
    /// Returns 5 to the base class.
    /// </summary>
    protected override int GetGreenLimit()
    {
        return 5;
    }
}
