/*
 * Builds scene 19, the most crowded of these levels. It calls Init(), sets lineHealth to 4 and
 * adds the frame and nine plain lines. Next come a four-line box around the target, drawn with
 * true and 3, and eight more plain lines. Six GravityZero items and the ball follow, and Ready()
 * comes last. GetGreenLimit returns 4, the highest value among these scenes.
 */
using UnityEngine;


public class S19 : PlayScene {
    public S19(Material p_Mat,PhysicsMaterial2D p_physMat,SceneIF.SceneChangeCallback p_SceneChange):base(p_Mat,p_physMat,p_SceneChange) {
        SceneID = 19;
    }
    

    override public void Run(object obj=null) {
        Init();
        lineHealth=4;
        lines.Add(du.drawlineDirect(0,0.9f,1,0.9f,Mat,physMat,false,4));
        lines.Add(du.drawlineDirect(0,0.1f,0,0.9f,Mat,physMat,false,4));
        lines.Add(du.drawlineDirect(1,0.1f,1,0.9f,Mat,physMat,false,4));


        lines.Add(du.drawlineDirect(5090278.0f/10000000,6700044.0f/10000000,3902778.0f/10000000,5922266.0f/10000000));
        lines.Add(du.drawlineDirect(5854167.0f/10000000,6622266.0f/10000000,6881945.0f/10000000,6088932.0f/10000000));
        lines.Add(du.drawlineDirect(7923611.0f/10000000,6288933.0f/10000000,7986111.0f/10000000,5111154.0f/10000000));
        lines.Add(du.drawlineDirect(0.8f,416671.0f/1000000,8819444.0f/10000000,2933377.0f/10000000));
        lines.Add(du.drawlineDirect(8256944.0f/10000000,2400043.0f/10000000,7215278.0f/10000000,1222266.0f/10000000));
        lines.Add(du.drawlineDirect(5326389.0f/10000000,1277821.0f/10000000,6055555.0f/10000000,2333377.0f/10000000));
        lines.Add(du.drawlineDirect(3444445.0f/10000000,2288932.0f/10000000,4354167.0f/10000000,1522266.0f/10000000));
        lines.Add(du.drawlineDirect(325.0f/1000,2622266.0f/10000000,36875.0f/100000,3822266.0f/10000000));
        lines.Add(du.drawlineDirect(3430555.0f/10000000,4500043.0f/10000000,2576389.0f/10000000,5911155.0f/10000000));

        
        // These four lines form a box. The top is at y 0.526671 (52667100.0f/100000000), the sides
        // are at x 0.4319444 and x 0.7319444 and run down to 0.2911155, and the bottom lies at y
        // 0.2944488. That bottom value is given both by 29444880.0f/100000000 and by
        // 2944488.0f/10000000.
        lines.Add(du.drawlineDirect(4298611.0f/10000000,52667100.0f/100000000,7340278.0f/10000000,52667100.0f/100000000,Mat,physMat,true,3));
        lines.Add(du.drawlineDirect(4319444.0f/10000000,52667100.0f/100000000,4319444.0f/10000000,2911155.0f/10000000,Mat,physMat,true,3));
        lines.Add(du.drawlineDirect(7319444.0f/10000000,52555990.0f/100000000,7319444.0f/10000000,2911155.0f/10000000,Mat,physMat,true,3));
        lines.Add(du.drawlineDirect(4326389.0f/10000000,29444880.0f/100000000,7319444.0f/10000000,2944488.0f/10000000,Mat,physMat,true,3));
        
        
        // The target centre (0.5854, 0.4244) lies inside that box: between x 0.432 and 0.732, and
        // between y 0.294 and 0.527. Its hl here is 0.04 rather than 0.05.
        targetDescr.centx=5854167.0f/10000000;
        targetDescr.centy=4244488.0f/10000000;
        targetDescr.hl=0.04f;
        DrawTarget(targetDescr);

        

        // These are scattered short lines. 8819443.0f/100000000 is 0.08819443 and
        // 606671000.0f/1000000000 is 0.606671, so this line runs from near the left wall down to
        // about (0.1764, 0.4733).
        lines.Add(du.drawlineDirect(8819443.0f/100000000,606671000.0f/1000000000,1763889.0f/10000000,4733377.0f/10000000));
        lines.Add(du.drawlineDirect(1319444.0f/10000000,4233377.0f/10000000,1381944.0f/10000000,2544488.0f/10000000));
        lines.Add(du.drawlineDirect(8576389.0f/10000000,6644488.0f/10000000,9395834.0f/10000000,5588932.0f/10000000));
        lines.Add(du.drawlineDirect(8895833.0f/10000000,4122266.0f/10000000,9208333.0f/10000000,4844488.0f/10000000));
        lines.Add(du.drawlineDirect(1652778.0f/10000000,8411155.0f/10000000,1652778.0f/10000000,6988932.0f/10000000));
        lines.Add(du.drawlineDirect(7902778.0f/10000000,8211155.0f/10000000,7958333.0f/10000000,7911155.0f/10000000));
        // 756671.0f/1000000 gives 0.756671 and 78778220.0f/100000000 gives 0.7877822, so this line
        // rises slightly from left to right.
        lines.Add(du.drawlineDirect(5729167.0f/10000000,756671.0f/1000000,6604167.0f/10000000,78778220.0f/100000000));
        lines.Add(du.drawlineDirect(3548611.0f/10000000,8111155.0f/10000000,3791667.0f/10000000,7255599.0f/10000000));

        
        
        // Six GravityZero items follow, each with hl 0.02. Here 4097222.0f/100000000 gives x
        // 0.04097222, and 5044488f/10000000f, a float divided by a float, gives y 0.5044488.
        DrawDescr desc=new DrawDescr();
        desc.centx  =4097222.0f/100000000;
        desc.centy  =5044488f/10000000f;
        desc.hl     =0.02f;
        SceneItems.Add(new GravityZero(desc,Mat));
        
        desc=new DrawDescr();
        desc.centx  =3298611.0f/10000000;
        desc.centy  =6500043.0f/10000000;
        desc.hl     =0.02f;
        SceneItems.Add(new GravityZero(desc,Mat));
        

        desc=new DrawDescr();
        desc.centx  =7458333.0f/10000000;
        desc.centy  =0.6300043f;
        desc.hl     =0.02f;
        SceneItems.Add(new GravityZero(desc,Mat));
        

        desc=new DrawDescr();
        desc.centx  =7069445.0f/10000000;
        desc.centy  =2055599f/10000000f;
        desc.hl     =0.02f;
        SceneItems.Add(new GravityZero(desc,Mat));
        

        desc=new DrawDescr();
        desc.centx  =9076389.0f/10000000;
        // 73778210.0f/100000000 gives 0.7377821, placing this item near the right wall, high up.
        desc.centy  =73778210.0f/100000000;
        desc.hl     =0.02f;
        SceneItems.Add(new GravityZero(desc,Mat));
        

        desc=new DrawDescr();
        desc.centx  =2368056.0f/10000000;
        desc.centy  =2222266.0f/10000000;
        desc.hl     =0.02f;
        SceneItems.Add(new GravityZero(desc,Mat));
        



        // The ball starts near the top left at about (0.1181, 0.8589), while the target is boxed
        // in near the centre.
        ball=du.DrawCircle(1180556.0f/10000000,8588932.0f/10000000);

        Ready();

    }

    protected override int GetGreenLimit() {
        return 4;
    }

}
