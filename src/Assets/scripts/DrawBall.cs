/*
 * Builds the ball. It is a circle drawn by a LineRenderer, with a matching CircleCollider2D and a
 * Rigidbody2D of the given mass. BallColl records whether the ball has entered a target trigger.
 */
using System;
using UnityEngine;

public class DrawBall
{
    private const int Segments = 24;

    // the ball at a point given as fractions of the screen, its radius a fraction of the screen width
    public static GameObject DrawNewBall(float posx, float posy, float radius, float mass, Material mat)
    {
        GameObject ball = new GameObject("ball");
        // Zeroing z puts the ball on the z 0 plane, in front of the camera.
        Vector3 pos = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width * posx, Screen.height * posy, 0));
        pos.z = 0;
        ball.transform.position = pos;

        ball.AddComponent<LineRenderer>();
        ball.AddComponent<CircleCollider2D>();
        ball.AddComponent<Rigidbody2D>().mass = mass;
        ball.AddComponent<BallColl>();
        AdjustBallRadius(ball, radius, mat);
        return ball;
    }

    public static void AdjustBallRadius(GameObject ball, float radius, Material mat)
    {
        // The radius is turned from screen units into world units. On an 800-pixel screen, 0.05
        // gives 40 pixels, measured as a world distance from the screen's left edge.
        float r = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width * radius, 0, 0)).x - Camera.main.ScreenToWorldPoint(Vector3.zero).x;

        LineRenderer lr = ball.GetComponent<LineRenderer>();
        lr.material = mat;
        lr.useWorldSpace = false;
        lr.SetWidth(0.05f, 0.05f);
        // There is one vertex more than there are segments, because the last one, at angle 2π,
        // lands on the first and closes the circle.
        lr.SetVertexCount(Segments + 1);
        for (int i = 0; i <= Segments; i++)
        {
            double angle = 2 * Math.PI * i / Segments;
            lr.SetPosition(i, new Vector3(r * (float)Math.Cos(angle), r * (float)Math.Sin(angle), 0));
        }
        // The collider's radius matches the drawn circle, so what is seen and what collides agree.
        ball.GetComponent<CircleCollider2D>().radius = r;
    }
}

public class BallColl : MonoBehaviour
{
    /// <summary>
    /// Once set, IsHit is never cleared again.
    /// </summary>
    private bool IsHit = false;

    // the ball is in when it enters the target, not an item
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Target")
        {
            IsHit = true;
        }
    }

    public bool GetIsHit()
    { return IsHit; }
}
