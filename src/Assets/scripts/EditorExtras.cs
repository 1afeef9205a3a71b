using UnityEngine;

// the designer's data on a placed object
public class EditorExtras : MonoBehaviour
{
    private const float SelectHalfWidth = 0.15f;

    public DrawItem DI;
    public DrawLineDir DLD;

    // a trigger collider along the line, so that a touch on it finds the line
    public void SetLineSelectCollider()
    {
        PolygonCollider2D pc = GetComponent<PolygonCollider2D>();
        if (pc == null)
        {
            pc = gameObject.AddComponent<PolygonCollider2D>();
        }
        pc.isTrigger = true;

        Vector3 p1 = DLD.GetPoint1() - transform.position, p2 = DLD.GetPoint2() - transform.position;
        float length = Vector3.Distance(p1, p2);
        Vector3 side = new Vector3(p1.y - p2.y, p2.x - p1.x, 0) * (SelectHalfWidth / length);
        pc.points = new Vector2[] { p1 + side, p2 + side, p2 - side, p1 - side };
    }
}
