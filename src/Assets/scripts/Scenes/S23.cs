/*
 * Builds scene 23. It calls Init(), sets lineHealth to 4, and adds the frame, seven plain lines,
 * the target and the ball, then calls Ready(). GetGreenLimit returns 3.
 */
using UnityEngine;


public class S23 : PlayScene {
    public S23(Material p_Mat,PhysicsMaterial2D p_physMat,SceneIF.SceneChangeCallback p_SceneChange):base(p_Mat,p_physMat,p_SceneChange) {
        SceneID = 23;
    }
    

    override public void Run(object obj=null) {
        Init();
        lineHealth=4;
        lines.Add(du.drawlineDirect(0,0.9f,1,0.9f,Mat,physMat,false,4));
        lines.Add(du.drawlineDirect(0,0.1f,0,0.9f,Mat,physMat,false,4));
        lines.Add(du.drawlineDirect(1,0.1f,1,0.9f,Mat,physMat,false,4));

        lines.Add(du.drawlineDirect(6631917.0f/10000000,5622265.0f/10000000,3388862.0f/10000000,5622265.0f/10000000));
        // This vertical and the next share x 0.3402751 but leave a gap between y 0.3288932 and
        // 0.2200043. The next one runs down to y 0.01000431 (10004310.0f/1000000000).
        lines.Add(du.drawlineDirect(3402751.0f/10000000,56000440.0f/100000000,3402751.0f/10000000,3288932.0f/10000000));
        lines.Add(du.drawlineDirect(3402751.0f/10000000,2200043.0f/10000000,3402751.0f/10000000,10004310.0f/1000000000));

        lines.Add(du.drawlineDirect(6618028.0f/10000000,5611154.0f/10000000,6618028.0f/10000000,15559850.0f/1000000000));
        
        // These three lines form a cover that is open at the bottom. The top is at y 0.3944488
        // from x 0.4083 to x 0.5868, and the sides are at x 0.410414 and x 0.5874973, reaching
        // down to y about 0.19.
        lines.Add(du.drawlineDirect(4083306.0f/10000000,3944488.0f/10000000,5868028.0f/10000000,3944488.0f/10000000));
        lines.Add(du.drawlineDirect(410414.0f/1000000,3944488.0f/10000000,410414.0f/1000000,1955599f/10000000f));
        lines.Add(du.drawlineDirect(5874973.0f/10000000,3922266.0f/10000000,5874973.0f/10000000,1900043.0f/10000000));


        
        // 491664.0f/1000000 and 296671.0f/1000000 give (0.491664, 0.296671), which is inside that
        // cover.
        targetDescr.centx=491664.0f/1000000;
        targetDescr.centy=296671.0f/1000000;
        targetDescr.hl=0.05f;
        DrawTarget(targetDescr);

       
        // The ball starts at the top right, at about (0.8778, 0.82), far from the target.
        ball=du.DrawCircle(8777751.0f/10000000,8200043.0f/10000000);

        Ready();

    }

    protected override int GetGreenLimit() {
        return 3;
    }

}
