/*
 * A straight line between two world points, shown by a LineRenderer and made solid by an
 * EdgeCollider2D with the given physics material. A breakable line also gets a LineColl that holds
 * its health.
 */
using UnityEngine;

public class DrawLineDir : DrawLineBase
{
    private GameObject obj;
    private Vector3 point1, point2;

    public DrawLineDir(Vector3 p_point1, Vector3 p_point2, Material mat, PhysicsMaterial2D physMat, bool isBreakable, int health)
    {
        point1 = p_point1;
        point2 = p_point2;

        obj = new GameObject("lineDir");
        LineRenderer lr = obj.AddComponent<LineRenderer>();
        lr.material = mat;
        lr.SetWidth(0.05f, 0.05f);
        lr.SetVertexCount(2);

        obj.AddComponent<EdgeCollider2D>().sharedMaterial = physMat;
        // The collider takes the points now. SetPoint1 and SetPoint2 later change neither the
        // collider nor the drawing until ResetCollider or DrawL is called.
        ResetCollider();
        obj.AddComponent<LineCollAudio>();

        if (isBreakable)
        {
            obj.AddComponent<LineColl>().Health = health;
            obj.GetComponent<LineColl>().ManageHealth();
        }
    }

    /// <summary>
    /// The constructor leaves the renderer's positions unset, so the line appears only once DrawL
    /// has run.
    /// </summary>
    public override void DrawL()
    {
        LineRenderer lr = obj.GetComponent<LineRenderer>();
        lr.SetPosition(0, point1);
        lr.SetPosition(1, point2);
    }

    public override bool CleanL()
    {
        // This turns false once the object is destroyed, because Unity's overloaded == makes a
        // destroyed object equal null.
        return obj != null;
    }

    public override void destroy()
    {
        Object.Destroy(obj);
    }

    public override GameObject GetGameObject()
    {
        return obj;
    }

    public Vector3 GetPoint1()
    {
        return point1;
    }

    public Vector3 GetPoint2()
    {
        return point2;
    }

    public void SetPoint1(Vector3 p)
    {
        point1 = p;
    }

    public void SetPoint2(Vector3 p)
    {
        point2 = p;
    }

    public void ResetCollider()
    {
        // Each Vector3 converts to a Vector2, which drops z.
        obj.GetComponent<EdgeCollider2D>().points = new Vector2[] { point1, point2 };
    }
};
