/*
 * Builds scene 22. It calls Init(), sets lineHealth to 1 and draws only the top frame line. It
 * then adds nine plain lines rising from near y 0.03, the target, a LeftWind, a RightWind, a Bomb
 * and the ball, with Ready() last. GetGreenLimit returns 3.
 */
using UnityEngine;


public class S22 : PlayScene {
    public S22(Material p_Mat,PhysicsMaterial2D p_physMat,SceneIF.SceneChangeCallback p_SceneChange):base(p_Mat,p_physMat,p_SceneChange) {
        SceneID = 22;
    }
    

    override public void Run(object obj=null) {
        Init();
        lineHealth=1;
        lines.Add(du.drawlineDirect(0,0.9f,1,0.9f,Mat,physMat,false,4));


        // 32888890.0f/100000000 gives 0.3288889 and 3222221.0f/100000000 gives 0.03222221. So this
        // vertical at x 0.2513862 runs from y 0.329 nearly down to y 0.03. On the next line,
        // 24.0f/100 is 0.24.
        lines.Add(du.drawlineDirect(2513862.0f/10000000,32888890.0f/100000000,2513862.0f/10000000,3222221.0f/100000000));
        lines.Add(du.drawlineDirect(2527751.0f/10000000,3266667.0f/10000000,3388862.0f/10000000,24.0f/100));
        lines.Add(du.drawlineDirect(33749730.0f/100000000,0.24f,33749730.0f/100000000,4222220.0f/100000000));
        lines.Add(du.drawlineDirect(4840251.0f/10000000,4111108.0f/100000000,4840251.0f/10000000,32.0f/100));
        lines.Add(du.drawlineDirect(4840251.0f/10000000,3177778.0f/10000000,5611084.0f/10000000,4455556.0f/10000000));
        lines.Add(du.drawlineDirect(5618029.0f/10000000,4433333.0f/10000000,5618029.0f/10000000,4444447.0f/100000000));
        lines.Add(du.drawlineDirect(6805528.0f/10000000,4888886.0f/100000000,6805528.0f/10000000,4366667.0f/10000000));
        
        lines.Add(du.drawlineDirect(6798584.0f/10000000,4355555.0f/10000000,7722195.0f/10000000,3544444.0f/10000000));
        lines.Add(du.drawlineDirect(7715278.0f/10000000,3533333.0f/10000000,7715278.0f/10000000,4666666.0f/100000000));



        
        // The target centre (0.8931, 0.2478) lies right of the last vertical, at x 0.7715278.
        targetDescr.centx=8930556.0f/10000000;
        targetDescr.centy=2477778.0f/10000000;
        targetDescr.hl=0.04f;
        DrawTarget(targetDescr);
        
        
        // Three items sit in a row near y 0.66 to 0.71, each with hl 0.02: the LeftWind at x
        // 0.2507, the Bomb at x 0.5229 and the RightWind at x 0.7604.
        DrawDescr desc=new DrawDescr();
        desc.centx  =2506945.0f/10000000;
        desc.centy  =6633334.0f/10000000;
        desc.hl     =0.02f;
        SceneItems.Add(new LeftWind(desc,Mat));
        
        desc=new DrawDescr();
        desc.centx  =7604167.0f/10000000;
        desc.centy  =6877778.0f/10000000;
        desc.hl     =0.02f;
        SceneItems.Add(new RightWind(desc,Mat));

        desc=new DrawDescr();
        desc.centx  =5229167.0f/10000000;
        desc.centy  =7088889.0f/10000000;
        desc.hl     =0.02f;
        SceneItems.Add(new Bomb(desc,Mat));


        // 5555556.0f/100000000 is 0.05555556, which places the ball at the far left near the top,
        // at y 0.8655556.
        ball=du.DrawCircle(5555556.0f/100000000,8655556.0f/10000000);

        Ready();
    }

    protected override int GetGreenLimit() {
        return 3;
    }

}
