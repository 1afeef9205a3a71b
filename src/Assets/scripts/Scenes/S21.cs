/*
 * Builds scene 21. Init() runs, lineHealth is set to 1, and only the top frame line is drawn, with
 * no side walls. Plain lines make shelves and walls. Groups passing true with 3 or 2 then form a
 * hanging triangle and three small cups, and the target and the ball are added before Ready().
 * GetGreenLimit returns 3.
 */
using UnityEngine;


public class S21 : PlayScene {
    public S21(Material p_Mat,PhysicsMaterial2D p_physMat,SceneIF.SceneChangeCallback p_SceneChange):base(p_Mat,p_physMat,p_SceneChange) {
        SceneID = 21;
    }
    

    override public void Run(object obj=null) {
        Init();
        lineHealth=1;
        lines.Add(du.drawlineDirect(0,0.9f,1,0.9f,Mat,physMat,false,4));

        // Verticals at x 0.2706489 and x 0.7409695 reach the shelf at y 0.4277778. Their lower
        // ends use small quotients; for example, 6666663.0f/100000000 gives 0.06666663.
        lines.Add(du.drawlineDirect(2706489.0f/10000000,6666663.0f/100000000,2706489.0f/10000000,0.4222222f));
        lines.Add(du.drawlineDirect(1977322.0f/10000000,0.4277778f,8095378.0f/10000000,0.4277778f));
        lines.Add(du.drawlineDirect(7409695.0f/10000000,0.42f,7409695.0f/10000000,5222219.0f/100000000));

        lines.Add(du.drawlineDirect(1124973.0f/10000000,5133333.0f/10000000,1124973.0f/10000000,6666663.0f/100000000));
        lines.Add(du.drawlineDirect(1152751.0f/10000000,2633333.0f/10000000,2131917.0f/10000000,2633333.0f/10000000));
        // 655555.7f/10000000 gives about 0.06555557; here the numerator itself has a fractional
        // part.
        lines.Add(du.drawlineDirect(2124973.0f/10000000,2611111.0f/10000000,2124973.0f/10000000,655555.7f/10000000));
        lines.Add(du.drawlineDirect(8993028.0f/10000000,5188889.0f/10000000,8993028.0f/10000000,5222219.0f/100000000));
        
        
        lines.Add(du.drawlineDirect(8972195.0f/10000000,2455555.0f/10000000,8034695.0f/10000000,2455555.0f/10000000));
        lines.Add(du.drawlineDirect(8055528.0f/10000000,2444444.0f/10000000,8055528.0f/10000000,5222219.0f/100000000));
        
        
        // A vertical at x 0.504164 runs from y 0.8911111 down to 0.7333333. Below it, three lines
        // passing true and 3 go down to y about 0.68 and back, forming a triangle.
        lines.Add(du.drawlineDirect(504164.0f/1000000,8911111.0f/10000000,504164.0f/1000000,7333333.0f/10000000));
        lines.Add(du.drawlineDirect(5062473.0f/10000000,7344444.0f/10000000,5597195.0f/10000000,6866667.0f/10000000,Mat,physMat,true,3));
        lines.Add(du.drawlineDirect(560414.0f/1000000,68222220.0f/100000000,4590251.0f/10000000,68222220.0f/100000000,Mat,physMat,true,3));
        lines.Add(du.drawlineDirect(4597195.0f/10000000,68444440.0f/100000000,504164.0f/1000000,7333333.0f/10000000,Mat,physMat,true,3));


        // Three cup shapes drawn with true and 2 follow. Each has its bottom at y 0.4355555, just
        // above the shelf at y 0.4277778.
        lines.Add(du.drawlineDirect(2923584.0f/10000000,4722222.0f/10000000,3208306.0f/10000000,4322222.0f/10000000,Mat,physMat,true,2));
        lines.Add(du.drawlineDirect(3201362.0f/10000000,4355555.0f/10000000,3770806.0f/10000000,4355555.0f/10000000,Mat,physMat,true,2));
        lines.Add(du.drawlineDirect(3770806.0f/10000000,4344445.0f/10000000,4006917.0f/10000000,4755556.0f/10000000,Mat,physMat,true,2));


        lines.Add(du.drawlineDirect(7076362.0f/10000000,4655555.0f/10000000,7104139.0f/10000000,4322222.0f/10000000,Mat,physMat,true,2));
        lines.Add(du.drawlineDirect(7111084.0f/10000000,4355555.0f/10000000,7652751.0f/10000000,4355555.0f/10000000,Mat,physMat,true,2));
        lines.Add(du.drawlineDirect(7659695.0f/10000000,43666670.0f/100000000,7701362.0f/10000000,4644445.0f/10000000,Mat,physMat,true,2));

        
        
        // This cup has five lines: two walls, a bottom, and two short lines rising to y 0.55 and
        // about 0.5478 at its top.
        lines.Add(du.drawlineDirect(5479140.0f/10000000,52111110.0f/100000000,5486084.0f/10000000,4344445.0f/10000000,Mat,physMat,true,2));
        lines.Add(du.drawlineDirect(5499973.0f/10000000,4355555.0f/10000000,5770806.0f/10000000,4355555.0f/10000000,Mat,physMat,true,2));
        lines.Add(du.drawlineDirect(5777751.0f/10000000,4355555.0f/10000000,5770806.0f/10000000,5188889.0f/10000000,Mat,physMat,true,2));
        lines.Add(du.drawlineDirect(5479140.0f/10000000,52111110.0f/100000000,5631917.0f/10000000,0.55f,Mat,physMat,true,2));
        lines.Add(du.drawlineDirect(5798584.0f/10000000,5155556.0f/10000000,0.5611084f,5477778.0f/10000000,Mat,physMat,true,2));


        // The target centre (0.8333, 0.3322) sits between the verticals at x 0.8055528 and x
        // 0.8993028, above the ledge at y 0.2455555.
        targetDescr.centx=8333306.0f/10000000;
        targetDescr.centy=3322222.0f/10000000;
        targetDescr.hl=0.04f;
        DrawTarget(targetDescr);
        
        // The ball starts near the top left at about (0.1451, 0.8611), above the shelf.
        ball=du.DrawCircle(1451362.0f/10000000,8611111.0f/10000000);

        Ready();
    }

    protected override int GetGreenLimit() {
        return 3;
    }

}
