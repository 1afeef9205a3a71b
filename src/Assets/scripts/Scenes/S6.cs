/*
 * Builds scene 6 from five fixed segments, the ball, a target and one diagonal segment, with
 * Init() first and Ready() last; GetGreenLimit returns 2.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class S6 : PlayScene
{
    public S6(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 6;
    }
    
    public override void Run(object obj = null)
    {
        Init();
        lineHealth = 4;
        // The x value 0.0f here and on the third segment is left unscaled; multiplying zero by csx
        // would give the same result.
        lines.Add(du.drawlineDirect(0.0f, 0.9f*csy, 1.0f*csx, 0.9f*csy, Mat, physMat, false, 4));
        // Vertical segments at x = csx and x = 0, each running from 0.1 to 0.9 of csy.
        lines.Add(du.drawlineDirect(1.0f*csx, 0.1f*csy, 1.0f*csx, 0.9f*csy, Mat, physMat, false, 4)); 
        lines.Add(du.drawlineDirect(0.0f, 0.1f*csy, 0.0f*csx, 0.9f*csy, Mat, physMat, false, 4)); 
        // A vertical segment at x 0.2861, from y 0.0389 to 0.5544, meets a horizontal one that
        // runs at that y to x 0.6146, forming a corner.
        lines.Add(du.drawlineDirect(0.2861084f*csx, 0.03889322f*csy, 0.2861084f*csx, 0.5544488f*csy, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0.2868028f*csx, 0.5544488f*csy, 0.6145806f*csx, 0.5544488f*csy, Mat, physMat, false, 4));
        
         ball = du.DrawCircle(0.1312473f*csx, 0.786671f*csy, 0.01f, 0.5f,  Mat);
         
         targetDescr.centx = 0.8638862f*csx;
         targetDescr.centy = 0.3144488f*csy;
         targetDescr.hl = 0.05f;
         DrawTarget(targetDescr); 
      
         // Diagonal from (0.7451, 0.3722) to (0.8910, 0.8256), added after the target at (0.8639,
         // 0.3144).
         lines.Add(du.drawlineDirect(0.7451362f*csx, 0.3722266f*csy, 0.8909695f*csx, 0.8255599f*csy, Mat, physMat, false, 4));
         
        Ready();
    }
    
    protected override int GetGreenLimit()
    {
        return 2;
    }
}
