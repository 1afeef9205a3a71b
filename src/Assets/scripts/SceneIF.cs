/*
 * Abstract base for scenes. It builds a DrawLineUtl with the scene's materials, keeps the scene's
 * lines and items, and stores a callback that takes a scene number. Subclasses supply input
 * handling, scene handling and Run. DrawLines calls each line's DrawL, and CleanLines destroys
 * each line whose CleanL returns true.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class SceneIF
{
  public delegate void SceneChangeCallback(int s);

    protected List<DrawLineBase> lines;
    protected DrawLineUtl du;
    protected Material Mat;
    protected PhysicsMaterial2D physMat;
    protected SceneChangeCallback SceneChange;
    protected int SceneID, nextScene;
    protected List<Items> SceneItems;

  public SceneIF(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange)
    {
        du = new DrawLineUtl(p_Mat, p_physMat);
        lines = new List<DrawLineBase>();
        SceneItems = new List<Items>();
        Mat = p_Mat;
        physMat = p_physMat;
        SceneChange = p_SceneChange;
        // Both scene numbers start at -1 until a subclass assigns them.
        SceneID = -1;
        nextScene = -1;
    }

    public abstract void InputHandler();
    public abstract void SceneHandler();
    public abstract void Run(object obj = null);

    protected void DrawLines(List<DrawLineBase> ls)
    {
        foreach (DrawLineBase dl in ls)
        {
            dl.DrawL();
        }
    }

    protected void CleanLines(List<DrawLineBase> ls)
    {
        foreach (DrawLineBase dl in ls)
        {
            if (dl.CleanL())
            {
                dl.destroy();
            }
        }
    }
};
