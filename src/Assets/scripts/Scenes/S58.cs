/*
 * Builds scene 58 from one full-width segment at 0.9 of csy, ten Bomb items, a GravityZero item,
 * the ball and a target, with Init() first and Ready() last. Unlike S54 through S57, the target
 * here is set up after the ball. No other segments are added.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class S58 : PlayScene
{
    public S58(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 58;
    }
    
     public override void Run(object obj = null)
    {
        Init();
        // Assigned after Init(), so 4 holds whatever Init() left in lineHealth.
        lineHealth = 4;
        lines.Add(du.drawlineDirect(0.0f*csx, 0.9f*csy, 1.0f*csx, 0.9f*csy, Mat, physMat, false, 4));
        
        // The ten Bomb items form two rows of five: ld1, ld2, ld5, ld6 and ld9 near y 0.41, and
        // ld, ld4, ld3, ld7 and ld8 between y 0.66 and 0.73. Each gets its own DrawDescr with an
        // unscaled hl of 0.02.
        DrawDescr ld = new DrawDescr();
        ld.centx = 0.2472195f*csx;
        ld.centy = 0.6633376f*csy;
        ld.hl = 0.02f;
        SceneItems.Add(new Bomb(ld, Mat));
        
        DrawDescr ld1 = new DrawDescr();
        ld1.centx =   0.3187473f*csx;
        ld1.centy = 0.4155599f*csy;
        ld1.hl = 0.02f;
        SceneItems.Add(new Bomb(ld1, Mat));
        
        DrawDescr ld2 = new DrawDescr();
        ld2.centx =   0.4631917f*csx;
        ld2.centy = 0.4133377f*csy;
        ld2.hl = 0.02f;
        SceneItems.Add(new Bomb(ld2, Mat));
        
        DrawDescr ld3 = new DrawDescr();
        ld3.centx =   0.5506917f*csx;
        ld3.centy = 0.7166710f*csy;
        ld3.hl = 0.02f;
        SceneItems.Add(new Bomb(ld3, Mat));
        
        DrawDescr ld4 = new DrawDescr();
        ld4.centx =   0.3923584f*csx;
        ld4.centy = 0.6944488f*csy;
        ld4.hl = 0.02f;
        SceneItems.Add(new Bomb(ld4, Mat));
        
        DrawDescr ld5 = new DrawDescr();
        ld5.centx =   0.5986084f*csx;
        ld5.centy = 0.4100043f*csy;
        ld5.hl = 0.02f;
        SceneItems.Add(new Bomb(ld5, Mat));
        
        DrawDescr ld6 = new DrawDescr();
        ld6.centx =   0.7493029f*csx;
        ld6.centy = 0.4055599f*csy;
        ld6.hl = 0.02f;
        SceneItems.Add(new Bomb(ld6, Mat));
        
         DrawDescr ld7 = new DrawDescr();
        ld7.centx =   0.7222195f*csx;
        ld7.centy = 0.7344488f*csy;
        ld7.hl = 0.02f;
        SceneItems.Add(new Bomb(ld7, Mat));
        
         DrawDescr ld8 = new DrawDescr();
        ld8.centx =   0.9020806f*csx;
        ld8.centy = 0.7177821f*csy;
        ld8.hl = 0.02f;
        SceneItems.Add(new Bomb(ld8, Mat));
        
        DrawDescr ld9 = new DrawDescr();
        ld9.centx =   0.9083306f*csx;
        ld9.centy = 0.4055599f*csy;
        ld9.hl = 0.02f;
        SceneItems.Add(new Bomb(ld9, Mat));

        // GravityZero at (0.1743, 0.3633) lies at lower y than the 0.41 row and at smaller x than
        // the first bomb, at 0.2472.
        DrawDescr ld10 = new DrawDescr();
        ld10.centx =   0.1743028f*csx;
        ld10.centy = 0.3633377f*csy;
        ld10.hl = 0.02f;
        SceneItems.Add(new GravityZero(ld10, Mat));
        
        // The ball at (0.0694, 0.8678) is assigned before the target is set up; Ready() still
        // follows both.
        ball = du.DrawCircle(0.06944173f*csx, 0.8677821f*csy, 0.01f, 0.5f,  Mat);

        // The target's centre y of 0.5633 lies between the two bomb rows, at about 0.41 and 0.66
        // to 0.73. centx is written as 0.872914, with fewer digits than the others but scaled the
        // same way.
        targetDescr.centx = 0.872914f*csx;
        targetDescr.centy = 0.5633377f*csy;
        targetDescr.hl = 0.05f;
        DrawTarget(targetDescr); 
        
        Ready();
    }
    
    /// <summary>
    /// Returns 4 to the base class.
    /// </summary>
    protected override int GetGreenLimit()
    {
        return 4;
    }
}
