/*
 * Builds scene 56 on the same plan as S55. It adds two full-width segments at 0.9 and about 0.022
 * of csy, a target at x 0.9465 between two horizontal segments, eleven wind items and a
 * GravityZero item, and assigns the ball just before Ready(). Init() comes first, and every
 * coordinate except the hl sizes is scaled by csx or csy.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class S56 : PlayScene
{
    public S56(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 56;
    }

    public override void Run(object obj = null)
    {
        Init();
        // Assigned after Init(), so 2 overwrites whatever Init() left in lineHealth.
        lineHealth = 2;
        lines.Add(du.drawlineDirect(0.0f*csx, 0.9f*csy, 1.0f*csx, 0.9f*csy, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0.002777785f*csx, 0.02222657f*csy, 0.9999973f*csx, 0.02222657f*csy, Mat, physMat, false, 4));
       
        // The target's centre y of 0.4856 falls between the flanking segments below, at y 0.5344
        // and 0.4389. Both segments end at x 0.8910 and start at 0.9819 and 0.9806.
        targetDescr.centx = 0.9465250f*csx;
        targetDescr.centy = 0.4855556f*csy;
        targetDescr.hl = 0.03f;
        DrawTarget(targetDescr); 
       
        lines.Add(du.drawlineDirect(0.9819418f*csx, 0.5344445f*csy, 0.8909695f*csx, 0.5344445f*csy, Mat, physMat, false, 4));
        lines.Add(du.drawlineDirect(0.9805529f*csx, 0.4388889f*csy, 0.8909695f*csx, 0.4388889f*csy, Mat, physMat, false, 4));
        
        // Descriptor variables run from ld9 down to ld, then ld11 and ldf; only the sequence of
        // Add calls sets the order. Six items are RightWind (ld9, ld8, ld7, ld6, ld3, ld2) and
        // five are LeftWind (ld5, ld4, ld1, ld, ld11). The first four RightWind items, at x about
        // 0.87, sit at y 0.62, 0.81, 0.36 and 0.11, two on each side of the target's y of 0.4856.
        DrawDescr ld9 = new DrawDescr();
        ld9.centx = 0.8722195f*csx;
        ld9.centy = 0.6155556f*csy;
        ld9.hl = 0.02f;
        SceneItems.Add(new RightWind(ld9, Mat)); 
        
        DrawDescr ld8 = new DrawDescr();
        ld8.centx = 0.8680528f*csx;
        ld8.centy = 0.8055556f*csy;
        ld8.hl = 0.02f;
        SceneItems.Add(new RightWind(ld8, Mat));
        

        DrawDescr ld7 = new DrawDescr();
        ld7.centx = 0.8763862f*csx;
        ld7.centy = 0.3644444f*csy;
        ld7.hl = 0.02f;
        SceneItems.Add(new RightWind(ld7, Mat));
        

        DrawDescr ld6 = new DrawDescr();
        ld6.centx = 0.8749973f*csx;
        ld6.centy = 0.1144444f*csy;
        ld6.hl = 0.02f;
        SceneItems.Add(new RightWind(ld6, Mat));

        // LeftWind items at (0.70, 0.72) and (0.74, 0.21) come next, then RightWind items at
        // (0.70, 0.83) and (0.74, 0.077), and then LeftWind items at x about 0.58, at y 0.61 and
        // 0.37.
        DrawDescr ld5 = new DrawDescr();
        ld5.centx = 0.7013862f*csx;
        ld5.centy = 0.7177778f*csy;
        ld5.hl = 0.02f;
        SceneItems.Add(new LeftWind(ld5, Mat));

        DrawDescr ld4 = new DrawDescr();
        ld4.centx = 0.7354140f*csx;
        ld4.centy = 0.2100000f*csy;
        ld4.hl = 0.02f;
        SceneItems.Add(new LeftWind(ld4, Mat));

        DrawDescr ld3 = new DrawDescr();
        ld3.centx = 0.6951362f*csx;
        ld3.centy = 0.8277778f*csy;
        ld3.hl = 0.02f;
        SceneItems.Add(new RightWind(ld3, Mat)); 

        DrawDescr ld2 = new DrawDescr();
        ld2.centx = 0.7374973f*csx;
        ld2.centy = 0.07666667f*csy;
        ld2.hl = 0.02f;
        SceneItems.Add(new RightWind(ld2, Mat));

        DrawDescr ld1 = new DrawDescr();
        ld1.centx = 0.5756918f*csx;
        ld1.centy = 0.6088889f*csy;
        ld1.hl = 0.02f;
        SceneItems.Add(new LeftWind(ld1, Mat));

        DrawDescr ld = new DrawDescr();
        ld.centx = 0.5798584f*csx;
        ld.centy = 0.3700000f*csy;
        ld.hl = 0.02f;
        SceneItems.Add(new LeftWind(ld, Mat)); 


        // ld11 at (0.7944, 0.4733) is the only wind item near the target's y. It sits at smaller x
        // than the flanking segments' inner ends at 0.8910.
        DrawDescr ld11 = new DrawDescr();
        ld11.centx = 0.7944418f*csx;
        ld11.centy = 0.4733333f*csy;
        ld11.hl = 0.02f;
        SceneItems.Add(new LeftWind(ld11, Mat));
        
        // ldf places the GravityZero item at (0.0674, 0.4889), close to the ball's x of 0.0583.
        DrawDescr ldf = new DrawDescr();
        ldf.centx = 0.0673584f*csx;
        ldf.centy = 0.4888889f*csy;
        ldf.hl = 0.02f;
        SceneItems.Add(new GravityZero(ldf, Mat));
     
        ball = du.DrawCircle(0.05833062f*csx, 0.8711111f*csy, 0.01f, 0.5f,  Mat);
        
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
