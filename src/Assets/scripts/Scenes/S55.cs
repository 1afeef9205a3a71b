/*
 * Builds scene 55. After Init(), it adds full-width segments at 0.9 and about 0.022 of csy, a
 * target flanked by two horizontal segments, eight wind items and one GravityZero item, then
 * assigns the ball and calls Ready(). Positions are fractions scaled by csx and csy, while the hl
 * sizes are not.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class S55 : PlayScene
{
    public S55(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 55;
    }

    public override void Run(object obj = null)
    {
        Init();
        // Assigned after Init(), so 2 holds whatever Init() left in lineHealth.
        lineHealth = 2;
        lines.Add(du.drawlineDirect(0.0f*csx, 0.9f*csy, 1.0f*csx, 0.9f*csy, Mat, physMat, false, 4));
        // Second full-width segment, running from 0.0028 to 0.99999 of csx at 0.0222 of csy.
        lines.Add(du.drawlineDirect(0.002777785f*csx, 0.02222657f*csy, 0.9999973f*csx, 0.02222657f*csy, Mat, physMat, false, 4));
       
        // The target is drawn before its two flanking segments. Its centre y of 0.4856 lies
        // between their y values of 0.5433 and 0.4267; both start near x 0.963 and end at x
        // 0.8486.
        targetDescr.centx = 0.9208306f*csx;
        targetDescr.centy = 0.4855599f*csy;
        targetDescr.hl = 0.04f;
        DrawTarget(targetDescr);  
        
        lines.Add(du.drawlineDirect( 0.9624973f*csx, 0.5433377f*csy, 0.8486084f*csx, 0.5433377f*csy, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect( 0.9645806f*csx, 0.4266710f*csy, 0.8486084f*csx, 0.4266710f*csy, Mat, physMat, false, 4));
        
        // Two RightWind items sit at x about 0.80, one at y 0.70 and one at y 0.25. They are
        // followed by six LeftWind items at x between 0.36 and 0.78. Each item takes a fresh
        // DrawDescr with an unscaled hl of 0.02.
        DrawDescr ld = new DrawDescr();
        ld.centx = 0.7958306f*csx;
        ld.centy = 0.7011154f*csy;
        ld.hl = 0.02f;
        SceneItems.Add(new RightWind(ld, Mat));  
        
        DrawDescr ld1 = new DrawDescr();
        ld1.centx = 0.8020806f*csx;
        ld1.centy = 0.2466710f*csy;
        ld1.hl = 0.02f;
        SceneItems.Add(new RightWind(ld1, Mat));  
        
         DrawDescr ld2 = new DrawDescr();
        ld2.centx = 0.7749973f*csx;
        ld2.centy = 0.4822266f*csy;
        ld2.hl = 0.02f;
        SceneItems.Add(new LeftWind(ld2, Mat));  
        
        DrawDescr ld3 = new DrawDescr();
        ld3.centx = 0.6145806f*csx;
        ld3.centy = 0.6188932f*csy;
        ld3.hl = 0.02f;
        SceneItems.Add(new LeftWind(ld3, Mat));
        
        DrawDescr ld4 = new DrawDescr();
        ld4.centx = 0.6180528f*csx;
        ld4.centy = 0.3300043f*csy;
        ld4.hl = 0.02f;
        SceneItems.Add(new LeftWind(ld4, Mat));
        
        DrawDescr ld5 = new DrawDescr();
        ld5.centx = 0.4520806f*csx;
        ld5.centy = 0.7800043f*csy;
        ld5.hl = 0.02f;
        SceneItems.Add(new LeftWind(ld5, Mat));
        
         DrawDescr ld6 = new DrawDescr();
        ld6.centx = 0.4659695f*csx;
        ld6.centy = 0.1477821f*csy;
        ld6.hl = 0.02f;
        SceneItems.Add(new LeftWind(ld6, Mat));
        
        DrawDescr ld7 = new DrawDescr();
        ld7.centx = 0.3576362f*csx;
        ld7.centy = 0.4833377f*csy;
        ld7.hl = 0.02f;
        SceneItems.Add(new LeftWind(ld7, Mat));
        
         DrawDescr ld8 = new DrawDescr();
        ld8.centx = 0.07083062f*csx;
        ld8.centy = 0.4888932f*csy;
        ld8.hl = 0.02f;
        // The GravityZero item at (0.0708, 0.4889) has nearly the ball's x of 0.0639 and a y about
        // 0.37 of csy lower than the ball's 0.86.
        SceneItems.Add(new GravityZero(ld8, Mat));
     
        ball = du.DrawCircle(0.06388617f*csx, 0.8600044f*csy, 0.01f, 0.5f,  Mat);
        Ready();
    }
    
    /// <summary>
    /// Returns 6 to the base class, the same value as S56 and S59.
    /// </summary>
    protected override int GetGreenLimit()
    {
        return 6;
    }
}
