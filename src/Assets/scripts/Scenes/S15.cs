/*
 * Builds a level. After Init() it adds three frame lines, which pass the extra arguments Mat,
 * physMat, false and 4, and then nine lines without those arguments. It then adds one GravityDec
 * item, the ball and the target, and calls Ready() last. GetGreenLimit gives this scene a value of
 * 3.
 */
using UnityEngine;


public class S15 : PlayScene {
    public S15(Material p_Mat,PhysicsMaterial2D p_physMat,SceneIF.SceneChangeCallback p_SceneChange):base(p_Mat,p_physMat,p_SceneChange) {
        SceneID = 15;
    }
    

    override public void Run(object obj=null) {
        Init();

        lines.Add(du.drawlineDirect(0,0.9f,1,0.9f,Mat,physMat,false,4));
        lines.Add(du.drawlineDirect(0,0.1f,0,0.9f,Mat,physMat,false,4));
        lines.Add(du.drawlineDirect(1,0.1f,1,0.9f,Mat,physMat,false,4));


        lines.Add(du.drawlineDirect(0.3f,0.85f,0.8f,0.85f));
        lines.Add(du.drawlineDirect(0.25f,0.75f,0.7f,0.75f));
        lines.Add(du.drawlineDirect(0.25f,0.75f,0.25f,0.1f));
        lines.Add(du.drawlineDirect(0.3f,0.85f,0.3f,0.9f));
        lines.Add(du.drawlineDirect(0.8f,0.85f,0.8f,0.4f));
        lines.Add(du.drawlineDirect(0.7f,0.75f,0.7f,0.4f));
        lines.Add(du.drawlineDirect(0.7f,0.4f,0.45f,0.6f));

        lines.Add(du.drawlineDirect(0.65f,0.3f,0.35f,0.5f));
        lines.Add(du.drawlineDirect(0.65f,0.3f,0.65f,0.1f));


        // The GravityDec centre is at (0.2, 0.5). That is just left of the vertical line at x 0.25
        // and below the ball's start at (0.15, 0.7).
        DrawDescr desc=new DrawDescr();

        desc.centx  =0.2f;
        desc.centy  =0.5f;
        desc.hl     =0.02f;

        SceneItems.Add(new GravityDec(desc,Mat));





        ball=du.DrawCircle(0.15f,0.7f);

        targetDescr.centx=0.35f;
        targetDescr.centy=0.65f;
        targetDescr.hl=0.05f;
        DrawTarget(targetDescr);




        Ready();

    }

    protected override int GetGreenLimit() {
        return 3;
    }

}
