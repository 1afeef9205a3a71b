/*
 * Builds scene 54 as a PlayScene subclass: the constructor fixes SceneID, and the Run override
 * lays out the level. Run calls Init() first. It then fills the inherited lines list with
 * segments, adds two wind items to SceneItems, sets the inherited targetDescr and passes it to
 * DrawTarget, assigns the ball, and ends with Ready(). Every position is written as a fraction
 * multiplied by csx for x or by csy for y, so the layout follows whatever values those inherited
 * fields hold when Run executes. GetGreenLimit supplies this scene's own constant to the base
 * class.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Declares no fields of its own; all state it touches (lines, SceneItems, targetDescr, ball,
/// lineHealth, csx, csy, Mat, physMat) comes from PlayScene.
/// </summary>
public class S54 : PlayScene
{
    /// <summary>
    /// Only forwards the material, physics material and scene-change callback to PlayScene and
    /// records 54 as SceneID; no geometry is created until Run is called.
    /// </summary>
    public S54(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 54;
    }

    public override void Run(object obj = null)
    {
        // Init() is the first call, ahead of the lineHealth assignment and every addition to lines
        // and SceneItems, so whatever follows overwrites or appends to the state Init() leaves
        // behind.
        Init();
        // Assigned after Init(), so the value 4 holds regardless of what Init() left in
        // lineHealth.
        lineHealth = 4;
        // Full-width segment from x 0 to csx at 0.9 of csy; every scene in this group begins its
        // geometry with this same segment.
        lines.Add(du.drawlineDirect(0.0f*csx, 0.9f*csy, 1.0f*csx, 0.9f*csy, Mat, physMat, false, 4));
        
        // Eleven segments that close into a ring spanning about 0.417 to 0.526 of csx and 0.414 to
        // 0.582 of csy. Each segment starts close to where the previous one ended, and the last
        // ends at (0.4667, 0.5811), beside the first one's start at (0.4618, 0.5822). These are
        // the only segments in this scene passed true rather than false as the seventh argument.
        lines.Add(du.drawlineDirect(0.4618056f*csx, 0.5822222f*csy, 0.4381945f*csx, 0.5677778f*csy, Mat, physMat, true,4));
        lines.Add(du.drawlineDirect(0.4340278f*csx, 0.5633333f*csy, 0.4222222f*csx, 0.5366667f*csy, Mat, physMat, true,4));
        lines.Add(du.drawlineDirect(0.4229167f*csx, 0.5288889f*csy, 0.4173611f*csx, 0.4888889f*csy, Mat, physMat, true,4));
        lines.Add(du.drawlineDirect(0.4173611f*csx, 0.4811111f*csy, 0.4319444f*csx, 0.4377778f*csy, Mat, physMat, true,4));
        lines.Add(du.drawlineDirect(0.4354167f*csx, 0.4355555f*csy, 0.4625000f*csx, 0.4166667f*csy, Mat, physMat, true,4));
        lines.Add(du.drawlineDirect(0.4659722f*csx, 0.4144444f*csy, 0.4993055f*csx, 0.4277778f*csy, Mat, physMat, true,4));
        lines.Add(du.drawlineDirect(0.5000000f*csx, 0.4311111f*csy, 0.5166667f*csx, 0.4700000f*csy, Mat, physMat, true,4));
        lines.Add(du.drawlineDirect(0.5159722f*csx, 0.4733333f*csy, 0.5236111f*csx, 0.5200000f*csy, Mat, physMat, true,4));
        lines.Add(du.drawlineDirect(0.5256944f*csx, 0.5211111f*csy, 0.5173611f*csx, 0.5611111f*csy, Mat, physMat, true,4));
        lines.Add(du.drawlineDirect(0.5166667f*csx, 0.5622222f*csy, 0.4979167f*csx, 0.5800000f*csy, Mat, physMat, true,4));
        lines.Add(du.drawlineDirect(0.4958333f*csx, 0.5788889f*csy, 0.4666667f*csx, 0.5811111f*csy, Mat, physMat, true,4));
        
        // Second ring of eleven segments, all passed false, spanning about 0.14 to 0.22 of csx and
        // 0.38 to 0.51 of csy. Its closing segment ends at (0.1785, 0.5144), next to its start at
        // (0.1750, 0.5111).
        lines.Add(du.drawlineDirect(0.1750000f*csx, 0.5111111f*csy, 0.1527778f*csx, 0.4933333f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.1513889f*csx, 0.4877778f*csy, 0.1416667f*csx, 0.4577778f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.1409722f*csx, 0.4522222f*csy, 0.1416667f*csx, 0.4233333f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.1430556f*csx, 0.4155556f*csy, 0.1548611f*csx, 0.3944444f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.1569445f*csx, 0.3944444f*csy, 0.1819444f*csx, 0.3811111f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.1854167f*csx, 0.3811111f*csy, 0.2097222f*csx, 0.3933333f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.2118056f*csx, 0.3988889f*csy, 0.2222222f*csx, 0.4244444f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.2229167f*csx, 0.4266667f*csy, 0.2236111f*csx, 0.4622222f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.2236111f*csx, 0.4677778f*csy, 0.2180556f*csx, 0.4955555f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.2145833f*csx, 0.4966667f*csy, 0.2013889f*csx, 0.5088889f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.1993055f*csx, 0.5088889f*csy, 0.1784722f*csx, 0.5144445f*csy, Mat, physMat, false,4));
        
        // Third ring of eleven segments on the right, spanning about 0.69 to 0.76 of csx and 0.38
        // to 0.50 of csy.
        lines.Add(du.drawlineDirect(0.7263889f*csx, 0.5033333f*csy, 0.7069445f*csx, 0.4955555f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.7048611f*csx, 0.4911111f*csy, 0.6923611f*csx, 0.4688889f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.6916667f*csx, 0.4622222f*csy, 0.6875000f*csx, 0.4377778f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.6895834f*csx, 0.4322222f*csy, 0.6937500f*csx, 0.4077778f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.6972222f*csx, 0.4022222f*csy, 0.7097222f*csx, 0.3866667f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.7131944f*csx, 0.3844444f*csy, 0.7312500f*csx, 0.3844444f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.7333333f*csx, 0.3844444f*csy, 0.7534722f*csx, 0.4055555f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.7562500f*csx, 0.4077778f*csy, 0.7625000f*csx, 0.4333333f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.7645833f*csx, 0.4400000f*csy, 0.7638889f*csx, 0.4622222f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.7638889f*csx, 0.4677778f*csy, 0.7569444f*csx, 0.4900000f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.7555556f*csx, 0.4933333f*csy, 0.7284722f*csx, 0.5033333f*csy, Mat, physMat, false,4));
         
        // Fourth ring of twelve segments at low y values, spanning about 0.27 to 0.40 of csx and
        // 0.077 to 0.267 of csy.
        lines.Add(du.drawlineDirect(0.3154568f*csx, 0.2640017f*csy, 0.2925401f*csx, 0.2428906f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.2918159f*csx, 0.2384462f*csy, 0.2737603f*csx, 0.2051128f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.2737603f*csx, 0.1984462f*csy, 0.2723714f*csx, 0.1528906f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.2744547f*csx, 0.1462240f*csy, 0.2855659f*csx, 0.1095573f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.2890381f*csx, 0.1073351f*csy, 0.3216770f*csx, 0.07955732f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.3237603f*csx, 0.07733506f*csy, 0.3522325f*csx, 0.07844618f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.3550103f*csx, 0.08066838f*csy, 0.3765381f*csx, 0.1084462f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.3793159f*csx, 0.1128906f*csy, 0.3945937f*csx, 0.1562240f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.3945937f*csx, 0.1606684f*csy, 0.3952881f*csx, 0.2051128f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.3945937f*csx, 0.2106684f*csy, 0.3807048f*csx, 0.2406684f*csy, Mat, physMat, false,4));                                                               
        lines.Add(du.drawlineDirect(0.3765381f*csx, 0.2440017f*csy, 0.3508436f*csx, 0.2651128f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.3508436f*csx, 0.2606684f*csy, 0.3168159f*csx, 0.2673351f*csy, Mat, physMat, false,4));
        
        // Fifth ring of thirteen segments, spanning about 0.54 to 0.65 of csx and 0.065 to 0.245
        // of csy.
        lines.Add(du.drawlineDirect(0.5818251f*csx, 0.2440017f*csy, 0.5609918f*csx, 0.2262239f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.5598714f*csx, 0.2247699f*csy, 0.5397325f*csx, 0.1925477f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.5397325f*csx, 0.1869922f*csy, 0.5376492f*csx, 0.1592144f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.5376492f*csx, 0.1558811f*csy, 0.5425103f*csx, 0.1114366f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.5445936f*csx, 0.1047700f*csy, 0.5633436f*csx, 0.07921436f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.5668159f*csx, 0.0781033f*csy, 0.5973714f*csx, 0.06476998f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.6001492f*csx, 0.06588104f*csy, 0.6237603f*csx, 0.07921436f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.6272326f*csx, 0.08254775f*csy, 0.6432047f*csx, 0.1169922f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.6445937f*csx, 0.1236588f*csy, 0.6501492f*csx, 0.1581033f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.6494548f*csx, 0.1625477f*csy, 0.6494548f*csx, 0.1925477f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.6480659f*csx, 0.1958811f*csy, 0.6307048f*csx, 0.2303255f*csy, Mat, physMat, false,4));                                                               
        lines.Add(du.drawlineDirect(0.6293159f*csx, 0.2325478f*csy, 0.6091770f*csx, 0.2392144f*csy, Mat, physMat, false,4));
        lines.Add(du.drawlineDirect(0.6063992f*csx, 0.2414366f*csy, 0.5820937f*csx, 0.2447700f*csy, Mat, physMat, false,4));
        
        // Each wind item gets its own new DrawDescr, so filling ld1 below leaves ld untouched.
        // Only centx and centy are scaled by csx and csy; hl is a bare 0.02 in both. The LeftWind
        // sits at (0.1675, 0.7281) and the RightWind at (0.7224, 0.7192), both at larger y than
        // the tops of the left and right rings (about 0.51 and 0.50).
        DrawDescr ld = new DrawDescr();
        ld.centx = 0.1675103f*csx;
        ld.centy = 0.7280599f*csy;
        ld.hl = 0.02f;
        SceneItems.Add(new LeftWind(ld, Mat)); 
        
        DrawDescr ld1 = new DrawDescr();
        ld1.centx = 0.7223714f*csx;
        ld1.centy = 0.7191710f*csy;
        ld1.hl = 0.02f;
        SceneItems.Add(new RightWind(ld1, Mat)); 
       
        // targetDescr is the inherited descriptor, filled field by field before DrawTarget
        // receives it. Its hl of 0.03 is, like the wind items' 0.02, not scaled. The centre
        // (0.4668, 0.5114) lies inside the first ring's x range of 0.417 to 0.526 and y range of
        // 0.414 to 0.582.
        targetDescr.centx = 0.4668159f*csx;
        targetDescr.centy = 0.5113932f*csy;
        targetDescr.hl = 0.03f;
        DrawTarget(targetDescr);  
        
        // Only the position is scaled; the third and fourth arguments, 0.01 and 0.5, are passed as
        // they stand. With csx 800 and csy 600, the centre would become (469.56, 518.84).
        ball = du.DrawCircle(0.5869548f*csx, 0.8647265f*csy, 0.01f, 0.5f,  Mat);
        // Ready() is the last call, made once the lines, wind items, target and ball all exist.
        Ready();
    }
    
    /// <summary>
    /// PlayScene declares this method as overridable. This scene returns a fixed 10, the highest
    /// among the scenes here, which otherwise return between 2 and 6.
    /// </summary>
    protected override int GetGreenLimit()
    {
        return 10;
    }
}
