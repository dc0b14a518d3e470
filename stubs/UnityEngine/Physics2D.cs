// Stand-in for the Unity engine: plain 2D bodies and box overlaps, with no push-out.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ForceMode2D { Force, Impulse }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1, drag;

        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
        {
            velocity += mode == ForceMode2D.Impulse ? force / mass : force * (Time.deltaTime / mass);
        }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public struct ContactPoint2D
    {
        public Vector2 normal;
    }

    public class Collision2D
    {
        public Collider2D collider;
        public GameObject gameObject => collider.gameObject;
        public ContactPoint2D[] contacts;
    }

    public static class Physics2D
    {
        static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();

        internal static void Step(float dt)
        {
            foreach (Component c in Host.components)
                if (c is Rigidbody2D rb && !rb.destroyed && rb.gameObject.activeInHierarchy)
                {
                    rb.transform.position += (Vector3)(rb.velocity * dt);
                    rb.velocity = rb.velocity * (1 / (1 + rb.drag * dt));
                }

            List<BoxCollider2D> boxes = new List<BoxCollider2D>();
            foreach (Component c in Host.components)
                if (c is BoxCollider2D b && b.enabled && b.gameObject.activeInHierarchy) boxes.Add(b);
            HashSet<(BoxCollider2D, BoxCollider2D)> now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    BoxCollider2D a = boxes[i], b = boxes[j];
                    if (a.GetComponent<Rigidbody2D>() == null && b.GetComponent<Rigidbody2D>() == null) continue;
                    Vector2 d = a.transform.position - b.transform.position;
                    float overlapX = (a.size.x + b.size.x) / 2 - Math.Abs(d.x), overlapY = (a.size.y + b.size.y) / 2 - Math.Abs(d.y);
                    if (overlapX <= 0 || overlapY <= 0) continue;
                    now.Add((a, b));
                    bool entered = !touching.Contains((a, b));
                    if (a.isTrigger || b.isTrigger)
                    {
                        if (entered) { a.gameObject.SendMessage("OnTriggerEnter2D", b); b.gameObject.SendMessage("OnTriggerEnter2D", a); }
                        // Overlapping triggers get only enter and exit here. Unity also sends
                        // OnTriggerStay2D on each physics step while they overlap.
                        continue;
                    }
                    // The normal each side gets points from the other box toward it, on the axis of least overlap.
                    Vector2 n = overlapX < overlapY ? new Vector2(Math.Sign(d.x), 0) : new Vector2(0, Math.Sign(d.y));
                    string message = entered ? "OnCollisionEnter2D" : "OnCollisionStay2D";
                    a.gameObject.SendMessage(message, Hit(b, n));
                    b.gameObject.SendMessage(message, Hit(a, n * -1));
                }
            foreach ((BoxCollider2D a, BoxCollider2D b) in touching)
                if (!now.Contains((a, b)) && !a.destroyed && !b.destroyed)
                {
                    bool trigger = a.isTrigger || b.isTrigger;
                    string message = trigger ? "OnTriggerExit2D" : "OnCollisionExit2D";
                    a.gameObject.SendMessage(message, trigger ? b : Hit(b, Vector2.zero));
                    b.gameObject.SendMessage(message, trigger ? a : Hit(a, Vector2.zero));
                }
            touching = now;
        }

        static Collision2D Hit(Collider2D other, Vector2 normal) =>
            new Collision2D { collider = other, contacts = new[] { new ContactPoint2D { normal = normal } } };
    }
}
