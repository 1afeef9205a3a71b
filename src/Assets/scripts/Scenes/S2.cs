/*
 * Builds scene 2, the simplest scene here. It adds a three-line frame, one vertical line at x 0.7
 * from y 0.2 to 0.5, the ball at (0.5, 0.7), and the target at (0.8, 0.6) on the far side of that
 * line. GetGreenLimit returns 1.
 */
using UnityEngine;


public class S2 : PlayScene {
    public S2(Material p_Mat,PhysicsMaterial2D p_physMat,SceneIF.SceneChangeCallback p_SceneChange):base(p_Mat,p_physMat,p_SceneChange) {
        SceneID = 2;
    }
    

    override public void Run(object obj=null) {
        Init();

        lines.Add(du.drawlineDirect(0,0.9f,1,0.9f,Mat,physMat,false,4));
        lines.Add(du.drawlineDirect(0,0.1f,0,0.9f,Mat,physMat,false,4));
        lines.Add(du.drawlineDirect(1,0.1f,1,0.9f,Mat,physMat,false,4));
        lines.Add(du.drawlineDirect(0.7f,0.2f,0.7f,0.5f));

        ball=du.DrawCircle(0.5f,0.7f);

        targetDescr.centx=0.8f;
        targetDescr.centy=0.6f;
        targetDescr.hl=0.05f;
        DrawTarget(targetDescr);




        Ready();

    }

    protected override int GetGreenLimit() {
        return 1;
    }

}
