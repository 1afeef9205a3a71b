/*
 * Builds scene 16 in the same order as the other scenes: Init(), the three-line frame, eleven
 * plain lines, the ball and the target, then Ready(). GetGreenLimit returns 2.
 */
using UnityEngine;


public class S16 : PlayScene {
    public S16(Material p_Mat,PhysicsMaterial2D p_physMat,SceneIF.SceneChangeCallback p_SceneChange):base(p_Mat,p_physMat,p_SceneChange) {
        SceneID = 16;
    }
    

    override public void Run(object obj=null) {
        Init();

        lines.Add(du.drawlineDirect(0,0.9f,1,0.9f,Mat,physMat,false,4));
        lines.Add(du.drawlineDirect(0,0.1f,0,0.9f,Mat,physMat,false,4));
        lines.Add(du.drawlineDirect(1,0.1f,1,0.9f,Mat,physMat,false,4));


        lines.Add(du.drawlineDirect(0.3f,0.55f,0.8f,0.55f));
        // This shelf and the next both lie at y 0.45 and leave a gap from x 0.4 to 0.5. The
        // verticals added below at x 0.4 and 0.5 run from that gap down to y 0.1.
        lines.Add(du.drawlineDirect(0.25f,0.45f,0.4f,0.45f));
        lines.Add(du.drawlineDirect(0.5f,0.45f,0.7f,0.45f));
        lines.Add(du.drawlineDirect(0.25f,0.45f,0.25f,0.1f));
        lines.Add(du.drawlineDirect(0.3f,0.55f,0.3f,0.9f));
        lines.Add(du.drawlineDirect(0.8f,0.55f,0.8f,0.45f));
        lines.Add(du.drawlineDirect(0.8f,0.35f,0.8f,0.25f));
        lines.Add(du.drawlineDirect(0.7f,0.45f,0.7f,0.25f));
        lines.Add(du.drawlineDirect(0.4f,0.45f,0.4f,0.1f));
        lines.Add(du.drawlineDirect(0.5f,0.45f,0.5f,0.1f));
        lines.Add(du.drawlineDirect(0.8f,0.25f,0.9f,0.25f));
        

        ball=du.DrawCircle(0.15f,0.7f);

        // The target centre (0.75, 0.15) lies between the vertical at x 0.7 and the short one at x
        // 0.8. It is below the opening left at x 0.8 between y 0.45 and 0.35.
        targetDescr.centx=0.75f;
        targetDescr.centy=0.15f;
        targetDescr.hl=0.05f;
        DrawTarget(targetDescr);




        Ready();

    }

    protected override int GetGreenLimit() {
        return 2;
    }

}
