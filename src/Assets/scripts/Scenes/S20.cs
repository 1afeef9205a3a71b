/*
 * Builds scene 20. It calls Init(), sets lineHealth to 4, adds the frame and eleven plain lines
 * around the target, then adds the target and the ball, with Ready() last. GetGreenLimit returns
 * 2.
 */
using UnityEngine;


public class S20 : PlayScene {
    public S20(Material p_Mat,PhysicsMaterial2D p_physMat,SceneIF.SceneChangeCallback p_SceneChange):base(p_Mat,p_physMat,p_SceneChange) {
        SceneID = 20;
    }
    

    override public void Run(object obj=null) {
        Init();
        lineHealth=4;
        lines.Add(du.drawlineDirect(0,0.9f,1,0.9f,Mat,physMat,false,4));
        lines.Add(du.drawlineDirect(0,0.1f,0,0.9f,Mat,physMat,false,4));
        lines.Add(du.drawlineDirect(1,0.1f,1,0.9f,Mat,physMat,false,4));

        lines.Add(du.drawlineDirect(4256944.0f/10000000,50555990.0f/100000000,5111111.0f/10000000,55000440.0f/100000000));
        lines.Add(du.drawlineDirect(4472222.0f/10000000,4355599.0f/10000000,5291666.0f/10000000,4700043.0f/10000000));
        lines.Add(du.drawlineDirect(5111111.0f/10000000,55000440.0f/100000000,5763889.0f/10000000,5544488.0f/10000000));
        // This vertical at x 0.5743055, the top at y 0.68111544 and the vertical at x 0.7284722
        // close a pocket on three sides. The lower end here is 556671.0f/1000000, which gives
        // 0.556671. No line crosses the pocket's lower side between x 0.5764 and 0.7299 until the
        // one near y 0.47 that is added last.
        lines.Add(du.drawlineDirect(5743055.0f/10000000,556671.0f/1000000,5743055.0f/10000000,6866710.0f/10000000));
        lines.Add(du.drawlineDirect(5729167.0f/10000000,681115440.0f/1000000000,7305555.0f/10000000,681115440.0f/1000000000));
        lines.Add(du.drawlineDirect(7284722.0f/10000000,6788932.0f/10000000,7284722.0f/10000000,5488932.0f/10000000));
        lines.Add(du.drawlineDirect(7298611.0f/10000000,5533377.0f/10000000,7868056.0f/10000000,5488932.0f/10000000));
        lines.Add(du.drawlineDirect(725.0f/1000,4766710.0f/10000000,7888889.0f/10000000,46444880.0f/100000000));
        lines.Add(du.drawlineDirect(7847222.0f/10000000,54778210.0f/100000000,8819444.0f/10000000,5122266.0f/10000000));
        lines.Add(du.drawlineDirect(7868056.0f/10000000,4633377.0f/10000000,8715278.0f/10000000,4233377.0f/10000000));
        lines.Add(du.drawlineDirect(5277778.0f/10000000,47111540.0f/100000000,725.0f/1000,47555990.0f/100000000));

        
        
        // The target centre (0.6479, 0.6189) lies inside that pocket.
        targetDescr.centx=6479167.0f/10000000;
        targetDescr.centy=6188889.0f/10000000;
        targetDescr.hl=0.04f;
        DrawTarget(targetDescr);

        
        // The ball starts at about (0.1153, 0.8289). That is left of every obstacle line here,
        // whose smallest x is 0.4256944.
        ball=du.DrawCircle(1152778.0f/10000000,8288889.0f/10000000);

        Ready();

    }

    protected override int GetGreenLimit() {
        return 2;
    }

}
