using UnityEngine;

public class ChallengeSelect : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        // GetKeyDown is true only on the frame the key goes down, so holding Escape does not
        // reload. Unlike Back, this path plays no button sound.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("PlayMenu");
        }
    }

    public void Back()
    {
        // The sound is started before the scene change is requested.
        Audio.GetInstance().PlaySFX(Audio.SFX.Button);
        Application.LoadLevel("PlayMenu");
    }
}
