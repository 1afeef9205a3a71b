/*
 * Builds scene 18. It calls Init() and sets lineHealth to 4 before any line is drawn. It then adds
 * the frame, three plain lines, two lines passing true and 3, two GravityDec items, the ball and
 * the target, and ends with Ready(). GetGreenLimit returns 3.
 */
using UnityEngine;


public class S18 : PlayScene {
    public S18(Material p_Mat,PhysicsMaterial2D p_physMat,SceneIF.SceneChangeCallback p_SceneChange):base(p_Mat,p_physMat,p_SceneChange) {
        SceneID = 18;
    }
    

    override public void Run(object obj=null) {
        Init();
        lineHealth=4;
        lines.Add(du.drawlineDirect(0,0.9f,1,0.9f,Mat,physMat,false,4));
        lines.Add(du.drawlineDirect(0,0.1f,0,0.9f,Mat,physMat,false,4));
        lines.Add(du.drawlineDirect(1,0.1f,1,0.9f,Mat,physMat,false,4));


        // Both verticals end at y 0.10555999. The value is written as 105559990.0f/1000000000 here
        // and as 1055599900.0f/10000000000 on the next line; the digits differ but the result is
        // the same.
        lines.Add(du.drawlineDirect(2125.0f/10000,0.7433377f,2125.0f/10000,105559990.0f/1000000000));
        lines.Add(du.drawlineDirect(0.7f,0.7433377f,7.0f/10,1055599900.0f/10000000000));
        lines.Add(du.drawlineDirect(7597222.0f/10000000,576671.0f/1000000,9319444.0f/10000000,576671.0f/1000000));


        // These two lines pass true and 3, where the frame passes false and 4. They start near
        // (0.44, 0.54) and spread to x 0.311 and x 0.603 at y about 0.29 to 0.30.
        lines.Add(du.drawlineDirect(0.4402778f,0.5388932f,3111111.0f/10000000,0.2911155f,Mat,physMat,true,3));
        lines.Add(du.drawlineDirect(0.4402778f,0.5355599f,6034722.0f/10000000,0.296671f,Mat,physMat,true,3));



        DrawDescr desc=new DrawDescr();
        // 4513889.0f/100000000 is 0.04513889, so this GravityDec sits near the left wall. The
        // second one lies at x 0.1430556 and y 0.6588932 (65889320.0f/100000000).
        desc.centx  =4513889.0f/100000000;
        desc.centy  =6633376.0f/10000000;
        desc.hl     =0.02f;
        SceneItems.Add(new GravityDec(desc,Mat));
        
        desc=new DrawDescr();
        desc.centx  =1430556.0f/10000000;
        desc.centy  =65889320.0f/100000000;
        desc.hl     =0.02f;
        SceneItems.Add(new GravityDec(desc,Mat));





        // 9444445.0f/100000000 gives 0.09444445, so the ball starts at the far left, at y
        // 0.8500043.
        ball=du.DrawCircle(9444445.0f/100000000,0.8500043f);

        targetDescr.centx=44375.0f/100000;
        targetDescr.centy=0.3455599f;
        targetDescr.hl=0.05f;
        DrawTarget(targetDescr);

        Ready();

    }

    protected override int GetGreenLimit() {
        return 3;
    }

}
