/*
 * Plays the ball rebound sound effect whenever a collider named ball hits this object.
 */
using UnityEngine;

public class LineCollAudio : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {

    }

    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.collider.name == "ball")
        {
            Audio.GetInstance().PlaySFX(Audio.SFX.BallRebound);
        }
    }
}
