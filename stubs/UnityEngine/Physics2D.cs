// Stand-in for the Unity engine: the little 2D physics that the scenes need, boxes that stand, fall and trigger.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        public Vector2 offset;

        internal float Left { get { return gameObject.transform.position.x + offset.x - size.x / 2; } }
        internal float Right { get { return gameObject.transform.position.x + offset.x + size.x / 2; } }
        internal float Bottom { get { return gameObject.transform.position.y + offset.y - size.y / 2; } }
        internal float Top { get { return gameObject.transform.position.y + offset.y + size.y / 2; } }

        internal bool Overlaps(BoxCollider2D other)
        {
            return Left < other.Right && Right > other.Left && Bottom < other.Top && Top > other.Bottom;
        }
    }

    public class Rigidbody2D : Component
    {
        internal float fallSpeed;
    }

    /// <summary>
    /// Far simpler than Unity's solver: bodies only move vertically, snap up onto a solid box whose
    /// top is at most 0.3 above their bottom, and have no velocity or mass.
    /// </summary>
    static class Physics2D
    {
        const float Gravity = 9.81f;
        const float StepHeight = 0.3f;
        static readonly HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();

        /// <summary>
        /// Each body stands on the highest solid box under it that it can step onto, or falls; then a trigger that
        /// its box starts to overlap tells the scripts on both sides.
        /// </summary>
        internal static void Step(float deltaTime)
        {
            List<BoxCollider2D> boxes = new List<BoxCollider2D>();
            foreach (GameObject gameObject in Engine.objects)
            {
                BoxCollider2D box = gameObject.GetComponent<BoxCollider2D>();
                if (gameObject.activeSelf && box != null)
                {
                    boxes.Add(box);
                }
            }
            foreach (BoxCollider2D body in boxes.ToArray())
            {
                Rigidbody2D rigidbody = body.gameObject.GetComponent<Rigidbody2D>();
                if (rigidbody == null)
                {
                    continue;
                }
                float? ground = null;
                foreach (BoxCollider2D box in boxes)
                {
                    if (box != body && !box.isTrigger && box.Left < body.Right && box.Right > body.Left
                        && box.Top <= body.Bottom + StepHeight && (ground == null || box.Top > ground))
                    {
                        ground = box.Top;
                    }
                }
                rigidbody.fallSpeed += Gravity * deltaTime;
                float bottom = body.Bottom - rigidbody.fallSpeed * deltaTime;
                if (ground != null && ground >= bottom)
                {
                    bottom = ground.Value;
                    rigidbody.fallSpeed = 0;
                }
                body.gameObject.transform.position += new Vector3(0, bottom - body.Bottom, 0);
                foreach (BoxCollider2D trigger in boxes)
                {
                    if (!trigger.isTrigger || trigger == body)
                    {
                        continue;
                    }
                    if (!body.Overlaps(trigger))
                    {
                        touching.Remove((body, trigger));
                    }
                    else if (touching.Add((body, trigger)))
                    {
                        // Only enter messages are sent; unlike Unity there is no OnTriggerStay2D
                        // or OnTriggerExit2D.
                        Engine.SendAll(trigger.gameObject, "OnTriggerEnter2D", body);
                        Engine.SendAll(body.gameObject, "OnTriggerEnter2D", trigger);
                    }
                }
            }
        }
    }
}
