// Stand-in for the Unity engine's components and assets (camera, renderers, 2D physics bodies
// and colliders, particles, audio), written from the game's calls. Nothing is rendered and
// no physics is simulated: the host reports contacts and moves bodies.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
    }

    public class PhysicsMaterial2D : Object
    {
    }

    public class Sprite : Object
    {
        // a placeholder sprite is one unit wide and high
        public Bounds bounds
        {
            get { return new Bounds(Vector3.zero, new Vector3(1, 1, 0)); }
        }
    }

    public class AudioClip : Object
    {
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        public static Camera main
        {
            get
            {
                // Unity gives only an enabled camera tagged MainCamera; this returns the first
                // tagged object's Camera whether or not it is enabled.
                foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    Camera cam = go.GetComponent<Camera>();
                    if (cam != null)
                    {
                        return cam;
                    }
                }
                return null;
            }
        }

        private float HalfWidth
        {
            get { return orthographicSize * Screen.width / Screen.height; }
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            // Maps as an orthographic camera with no rotation and a full-screen viewport; Unity
            // also handles perspective, rotation and the camera's rect.
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x / Screen.width * 2 - 1) * HalfWidth, c.y + (p.y / Screen.height * 2 - 1) * orthographicSize, c.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(((p.x - c.x) / HalfWidth + 1) / 2 * Screen.width, ((p.y - c.y) / orthographicSize + 1) / 2 * Screen.height, p.z - c.z);
        }
    }

    public class LineRenderer : Behaviour
    {
        private Vector3[] positions = new Vector3[0];

        public Material material;
        public bool useWorldSpace = true;
        public Color startColor = Color.white, endColor = Color.white;
        public float startWidth, endWidth;

        public void SetColors(Color start, Color end)
        {
            startColor = start;
            endColor = end;
        }

        public void SetWidth(float start, float end)
        {
            startWidth = start;
            endWidth = end;
        }

        public void SetVertexCount(int count)
        {
            Array.Resize(ref positions, count);
        }

        public void SetPosition(int index, Vector3 position)
        {
            positions[index] = position;
        }

        internal override Component Copy()
        {
            LineRenderer c = (LineRenderer)base.Copy();
            c.positions = (Vector3[])positions.Clone();
            return c;
        }
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
    }

    public enum ForceMode2D
    {
        Force = 0,
        Impulse = 1
    }

    public class Rigidbody2D : Component
    {
        public float mass = 1f;
        public float gravityScale = 1f;
        public Vector2 velocity;

        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
        {
            // a force acts over one physics step of 1/50 s, an impulse at once
            velocity = velocity + force * (mode == ForceMode2D.Impulse ? 1f : 0.02f) / mass;
        }
    }

    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger;
        public PhysicsMaterial2D sharedMaterial;

        public abstract bool OverlapPoint(Vector2 point);

        protected Vector2 Center
        {
            // Unity shifts a collider by its offset and turns it with the transform; these
            // colliders have no offset and ignore rotation.
            get { return transform.position; }
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        public override bool OverlapPoint(Vector2 point)
        {
            Vector2 c = Center;
            float hw = Math.Abs(size.x * transform.localScale.x) / 2, hh = Math.Abs(size.y * transform.localScale.y) / 2;
            return point.x >= c.x - hw && point.x <= c.x + hw && point.y >= c.y - hh && point.y <= c.y + hh;
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        public override bool OverlapPoint(Vector2 point)
        {
            Vector2 d = point - Center;
            float r = radius * Math.Max(Math.Abs(transform.localScale.x), Math.Abs(transform.localScale.y));
            return d.x * d.x + d.y * d.y <= r * r;
        }
    }

    public class EdgeCollider2D : Collider2D
    {
        public Vector2[] points = new Vector2[0];

        // an edge has no area
        public override bool OverlapPoint(Vector2 point)
        {
            return false;
        }
    }

    public class PolygonCollider2D : Collider2D
    {
        public Vector2[] points = new Vector2[0];

        public override bool OverlapPoint(Vector2 point)
        {
            Vector2 c = Center;
            bool inside = false;
            for (int i = 0, j = points.Length - 1; i < points.Length; j = i++)
            {
                Vector2 a = points[i] + c, b = points[j] + c;
                if ((a.y > point.y) != (b.y > point.y) && point.x < (b.x - a.x) * (point.y - a.y) / (b.y - a.y) + a.x)
                {
                    inside = !inside;
                }
            }
            return inside;
        }
    }

    public class Collision2D
    {
        public Collision2D(Collider2D other)
        {
            collider = other;
        }

        public Collider2D collider { get; private set; }

        public GameObject gameObject
        {
            get { return collider.gameObject; }
        }
    }

    public static class Physics2D
    {
        // the collider at a point, the latest made first
        public static Collider2D OverlapPoint(Vector2 point)
        {
            List<GameObject> all = Engine.Objects();
            for (int i = all.Count - 1; i >= 0; i--)
            {
                if (!all[i].activeInHierarchy)
                {
                    continue;
                }
                // Disabled colliders still count here; Unity leaves them out of physics queries.
                foreach (Collider2D c in all[i].GetComponents<Collider2D>())
                {
                    if (c.OverlapPoint(point))
                    {
                        return c;
                    }
                }
            }
            return null;
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public int particleCount { get; private set; }

        public void Play()
        {
            isPlaying = true;
            // Unity counts live particles as they are emitted and die; here the count is one from
            // Play until Clear.
            particleCount = 1;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public void Clear()
        {
            particleCount = 0;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool mute;
        public bool isPlaying { get; private set; }
        public AudioClip lastOneShot { get; private set; }

        public void Play()
        {
            // isPlaying stays true until Stop, unlike Unity, where it turns false when a clip that
            // does not loop ends.
            isPlaying = clip != null;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip oneShot)
        {
            lastOneShot = oneShot;
        }
    }
}
