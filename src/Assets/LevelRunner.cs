using System;
using UnityEngine;

// what scenes "S1" and "Editor" hold: creates the level, runs it and answers its scene changes
public class LevelRunner : MonoBehaviour
{
    public Material Mat;
    public PhysicsMaterial2D physMat;

    private SceneIF scene;

    // Use this for initialization
    void Start()
    {
        RunScene();
    }

    // Update is called once per frame
    void Update()
    {
        scene.InputHandler();
        scene.SceneHandler();
    }

    public DesignerMode GetDesigner()
    {
        return scene as DesignerMode;
    }

    private void RunScene()
    {
        if (Application.loadedLevelName == "Editor")
        {
            scene = new DesignerMode(Mat, physMat, HandleSceneChange);
        }
        else if (PlayData.GetInstance().nextLevelType == PlayData.LevelType.Serialized)
        {
            scene = new PlayChallenge(Mat, physMat, HandleSceneChange, PlayData.GetInstance().nextLevel);
        }
        else
        {
            Type level = Type.GetType("S" + PlayData.GetInstance().nextLevelId);
            scene = (SceneIF)Activator.CreateInstance(level, Mat, physMat, new SceneIF.SceneChangeCallback(HandleSceneChange));
        }
        scene.Run();
    }

    // -1 back, -2 the level ended, 0 or a level's id starts the level afresh, -20 the designer's selection changed
    private void HandleSceneChange(int s)
    {
        if (s == -1 || s == -2)
        {
            if (PlayData.GetInstance().nextLevelType == PlayData.LevelType.Legacy)
            {
                Application.LoadLevel("LevelSelect");
            }
            else
            {
                Application.LoadLevel("ChallengeSelect");
            }
        }
        else if (s >= 0)
        {
            RunScene();
        }
    }
}
