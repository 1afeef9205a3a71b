/*
 * Builds scene 17. After Init() come the frame, nine plain lines whose coordinates are written as
 * float quotients, the target and then the ball, with Ready() last. GetGreenLimit returns 1, the
 * lowest value among these scenes.
 */
using UnityEngine;


public class S17 : PlayScene {
    public S17(Material p_Mat,PhysicsMaterial2D p_physMat,SceneIF.SceneChangeCallback p_SceneChange):base(p_Mat,p_physMat,p_SceneChange) {
        SceneID = 17;
    }
    

    override public void Run(object obj=null) {
        Init();
        
        lines.Add(du.drawlineDirect(0,0.1f,0,0.9f,Mat,physMat,false,4));
        lines.Add(du.drawlineDirect(0,0.9f,1,0.9f,Mat,physMat,false,4));
        lines.Add(du.drawlineDirect(1,0.1f,1,0.9f,Mat,physMat,false,4));


        // Each coordinate is a quotient; for example, 2222195.0f/10000000 gives 0.2222195. The
        // denominators vary. Four lines down, 480.0f/1000 gives 0.48 and 36666660.0f/1000000000
        // gives about 0.0367.
        lines.Add(du.drawlineDirect(2222195.0f/10000000,4777778.0f/10000000,4069417.0f/10000000,5222222.0f/10000000));
        lines.Add(du.drawlineDirect(2388862.0f/10000000,3555555.0f/10000000,4326362.0f/10000000,4100000.0f/10000000));
        lines.Add(du.drawlineDirect(5520806.0f/10000000,5355555.0f/10000000,7319418.0f/10000000,4900000.0f/10000000));
        lines.Add(du.drawlineDirect(5409695.0f/10000000,3988889.0f/10000000,7194417.0f/10000000,3566667.0f/10000000));
        lines.Add(du.drawlineDirect(2222195.0f/10000000,480.0f/1000,2319417.0f/10000000,8733333.0f/10000000));
        lines.Add(du.drawlineDirect(2423584.0f/10000000,3522222.0f/10000000,2687473.0f/10000000,36666660.0f/1000000000));


        // 87.0f/100 gives 0.87, and 12777778.0f/100000000 on the next line gives about 0.1278. So
        // these three lines stay within the 0 to 1 range the frame lines use.
        lines.Add(du.drawlineDirect(7347195.0f/10000000,4900000.0f/10000000,7520806.0f/10000000,87.0f/100));
        lines.Add(du.drawlineDirect(4319417.0f/10000000,4022222.0f/10000000,5972195.0f/10000000,12777778.0f/100000000));
        lines.Add(du.drawlineDirect(5472195.0f/10000000,39.0f/100,6770806.0f/10000000,2277777.0f/10000000));


        
        targetDescr.centx=8631917.0f/10000000;
        targetDescr.centy=280.0f/1000;
        targetDescr.hl=0.05f;
        DrawTarget(targetDescr);


        // The ball starts at about (0.0986, 0.7856). That is left of the smallest line x in this
        // scene, 0.2222195, while the target centre is at (0.8632, 0.28).
        ball=du.DrawCircle(986084.0f/10000000,7855555.0f/10000000);

        Ready();

    }

    protected override int GetGreenLimit() {
        return 1;
    }

}
