/*
 * Builds scene 24. It calls Init(), sets lineHealth to 4 and adds the frame, a shelf at y
 * 0.6844444 with three gaps, walls below each gap, and a box around the target. Then it adds the
 * ball, a GravityInc and a Bomb, with Ready() last. Here the items come after the ball, the
 * reverse of the other scenes that have items. GetGreenLimit returns 2.
 */
using UnityEngine;


public class S24 : PlayScene {
    public S24(Material p_Mat,PhysicsMaterial2D p_physMat,SceneIF.SceneChangeCallback p_SceneChange):base(p_Mat,p_physMat,p_SceneChange) {
        SceneID = 24;
    }
    

    override public void Run(object obj=null) {
        Init();
        lineHealth=4;
        lines.Add(du.drawlineDirect(0,0.9f,1,0.9f,Mat,physMat,false,4));
        lines.Add(du.drawlineDirect(0,0.1f,0,0.9f,Mat,physMat,false,4));
        lines.Add(du.drawlineDirect(1,0.1f,1,0.9f,Mat,physMat,false,4));


        // The four shelf pieces leave gaps from x 0.1396 to 0.2264, from 0.5854 to 0.6833, and
        // from 0.8007 to 0.8563. 34722090.0f/10000000000 gives 0.0034722, so the left piece ends
        // just short of x 0.
        lines.Add(du.drawlineDirect(5854167.0f/10000000,6844444.0f/10000000,2263889.0f/10000000,6844444.0f/10000000));
        lines.Add(du.drawlineDirect(1395833.0f/10000000,6844444.0f/10000000,34722090.0f/10000000000,6844444.0f/10000000));
        lines.Add(du.drawlineDirect(0.6833333f,6844444.0f/10000000,8006945.0f/10000000,6844444.0f/10000000));
        lines.Add(du.drawlineDirect(8562500.0f/10000000,6844444.0f/10000000,9951389.0f/10000000,6844444.0f/10000000));
        // Each gap gets a wall on both sides. The walls hang to about y 0.5, or to about 0.46
        // under the first gap.
        lines.Add(du.drawlineDirect(1361111.0f/10000000,6844444.0f/10000000,1361111.0f/10000000,4555556.0f/10000000));
        lines.Add(du.drawlineDirect(2284722.0f/10000000,68666670.0f/100000000,2284722.0f/10000000,45888890.0f/100000000));
        lines.Add(du.drawlineDirect(5826389.0f/10000000,68333330.0f/100000000,5826389.0f/10000000,5011111.0f/10000000));
        lines.Add(du.drawlineDirect(6868055.0f/10000000,68555560.0f/100000000,6868055.0f/10000000,5.0f/10));
        
        lines.Add(du.drawlineDirect(7979167.0f/10000000,68333330.0f/100000000,7979167.0f/10000000,4944444.0f/10000000));
        lines.Add(du.drawlineDirect(8590278.0f/10000000,68555560.0f/100000000,8590278.0f/10000000,5011111.0f/10000000));


        // The box's top and bottom pass true and 2, while its sides pass false and 2. It spans x
        // 0.3139 to 0.5236 and y 0.1789 to 0.3722.
        lines.Add(du.drawlineDirect(3090278.0f/10000000,3722222.0f/10000000,5256944.0f/10000000,3722222.0f/10000000,Mat,physMat,true,2));
        lines.Add(du.drawlineDirect(3111111.0f/10000000,1788889.0f/10000000,5243056.0f/10000000,1788889.0f/10000000,Mat,physMat,true,2));
        lines.Add(du.drawlineDirect(31388890.0f/100000000,3711111.0f/10000000,3138889.0f/10000000,18111110.0f/100000000,Mat,physMat,false,2));
        lines.Add(du.drawlineDirect(5236111.0f/10000000,3733333.0f/10000000,5236111.0f/10000000,1777778.0f/10000000,Mat,physMat,false,2));

        

        // 291111100.0f/1000000000 is 0.2911111, so the target centre (0.4111, 0.2911) lies inside
        // that box.
        targetDescr.centx=4111111.0f/10000000;
        targetDescr.centy=291111100.0f/1000000000;
        targetDescr.hl=0.05f;
        DrawTarget(targetDescr);

        // The ball's x, 0.1826389, lies within the first shelf gap, between x 0.1395833 and
        // 0.2263889.
        ball=du.DrawCircle(1826389.0f/10000000,8388889.0f/10000000);


        DrawDescr desc=new DrawDescr();
        // The GravityInc sits below that first gap, between the walls at x 0.1361 and x 0.2285.
        // The Bomb that follows sits below the second gap, between x 0.5826 and x 0.6868.
        desc.centx  =1798611.0f/10000000;
        desc.centy  =5811111.0f/10000000;
        desc.hl     =0.02f;
        SceneItems.Add(new GravityInc(desc,Mat));


        desc=new DrawDescr();
        desc.centx  =6305556.0f/10000000;
        desc.centy  =6066667.0f/10000000;
        desc.hl     =0.02f;
        SceneItems.Add(new Bomb(desc,Mat));

        Ready();

    }

    protected override int GetGreenLimit() {
        return 2;
    }

}
