/*
 * Builds scene 59. After Init(), it adds a full-width segment and at once assigns the ball. It
 * then adds a GravityZero item, ten Bomb items and one very short segment placed at one bomb's
 * centre, and finally sets up the target before Ready().
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class S59 : PlayScene
{
    public S59(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 59;
    }
    
     public override void Run(object obj = null)
    {
        Init();
        lineHealth = 4;
        lines.Add(du.drawlineDirect(0.0f*csx, 0.9f*csy, 1.0f*csx, 0.9f*csy, Mat, physMat, false, 4));
        // The ball here is assigned before any scene item or the target, right after the first
        // segment.
        ball = du.DrawCircle(0.08541396f*csx, 0.8433377f*csy, 0.01f, 0.5f,  Mat);
        
        DrawDescr ld = new DrawDescr();
        ld.centx = 0.0861084f*csx;
        ld.centy = 0.4377821f*csy;
        ld.hl = 0.02f;
        // GravityZero at (0.0861, 0.4378), close to the ball's x of 0.0854.
        SceneItems.Add(new GravityZero(ld, Mat));
        
        // Bomb descriptors run from ld1 to ld9 and then ldA, ten in all, spread from x 0.27 to
        // 0.87 of csx.
        DrawDescr ld1 = new DrawDescr();
        ld1.centx = 0.272914f*csx;
        ld1.centy = 0.2055599f*csy;
        ld1.hl = 0.02f;
        SceneItems.Add(new Bomb(ld1, Mat));
        
        DrawDescr ld2 = new DrawDescr();
        ld2.centx = 0.2722195f*csx;
        ld2.centy = 0.5655599f*csy;
        ld2.hl = 0.02f;
        SceneItems.Add(new Bomb(ld2, Mat));
        
        DrawDescr ld3 = new DrawDescr();
        ld3.centx = 0.4604140f*csx;
        ld3.centy = 0.3477821f*csy;
        ld3.hl = 0.02f;
        SceneItems.Add(new Bomb(ld3, Mat));
        
        DrawDescr ld4 = new DrawDescr();
        ld4.centx = 0.3840251f*csx;
        ld4.centy = 0.8033377f*csy;
        ld4.hl = 0.02f;
        SceneItems.Add(new Bomb(ld4, Mat));
        
        DrawDescr ld5 = new DrawDescr();
        ld5.centx = 0.6486084f*csx;
        ld5.centy = 0.2522266f*csy;
        ld5.hl = 0.02f;
        SceneItems.Add(new Bomb(ld5, Mat));

        
        DrawDescr ld6 = new DrawDescr();
        ld6.centx = 0.5249973f*csx;
        ld6.centy = 0.6200044f*csy;
        ld6.hl = 0.02f;
        SceneItems.Add(new Bomb(ld6, Mat));
        // Starts exactly at ld6's centre (0.5249973, 0.6200044) and runs straight to the lower y
        // of 0.6177821, a length of about 0.0022 of csy. It is passed true as the seventh
        // argument, as S54's first ring is.
        lines.Add(du.drawlineDirect( 0.5249973f*csx, 0.6200044f*csy, 0.5249973f*csx, 0.6177821f*csy, Mat, physMat, true, 4));
        
        DrawDescr ld7 = new DrawDescr();
        ld7.centx = 0.7111084f*csx;
        ld7.centy = 0.8033377f*csy;
        ld7.hl = 0.02f;
        SceneItems.Add(new Bomb(ld7, Mat));
        
        DrawDescr ld8 = new DrawDescr();
        ld8.centx = 0.7499973f*csx;
        ld8.centy = 0.5200043f*csy;
        ld8.hl = 0.02f;
        SceneItems.Add(new Bomb(ld8, Mat));
        
        DrawDescr ld9 = new DrawDescr();
        ld9.centx = 0.8729140f*csx;
        ld9.centy = 0.2266710f*csy;
        ld9.hl = 0.02f;
        SceneItems.Add(new Bomb(ld9, Mat));
        
        DrawDescr ldA = new DrawDescr();
        ldA.centx = 0.8666639f*csx;
        ldA.centy = 0.6922266f*csy;
        ldA.hl = 0.02f;
        SceneItems.Add(new Bomb(ldA, Mat));

        // The target at (0.6026, 0.4511), with an unscaled hl of 0.03, is set up last, after all
        // the bombs.
        targetDescr.centx = 0.6025635f*csx;
        targetDescr.centy = 0.4511155f*csy;
        targetDescr.hl = 0.03f;
        DrawTarget(targetDescr); 
        
        Ready();
    }
    
    /// <summary>
    /// Returns 6 to the base class.
    /// </summary>
    protected override int GetGreenLimit()
    {
        return 6;
    }
}
