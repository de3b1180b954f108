// Stand-in for the engine's 2D physics: bodies that aren't kinematic fall under gravity, and two
// enabled box colliders that begin to overlap, one of them on a falling body, send
// OnCollisionEnter2D to both objects. No bounce or push.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public bool isKinematic;
        internal float velocity;
    }

    public class BoxCollider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    static class Physics2D
    {
        internal static HashSet<(BoxCollider2D, BoxCollider2D)> contacts = new HashSet<(BoxCollider2D, BoxCollider2D)>();

        static bool Falls(BoxCollider2D c) => c.GetComponent<Rigidbody2D>() is Rigidbody2D body && !body.isKinematic;

        internal static void Step()
        {
            var active = Engine.Objects.Where(o => o.activeSelf).ToArray();
            foreach (var body in active.Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b != null && !b.isKinematic))
            {
                body.velocity -= 9.81f * Time.deltaTime;
                body.transform.position = body.transform.position + new Vector3(0, body.velocity * Time.deltaTime, 0);
            }
            var colliders = active.Select(o => o.GetComponent<BoxCollider2D>()).Where(c => c != null && c.enabled).ToArray();
            var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < colliders.Length; i++)
                for (int j = i + 1; j < colliders.Length; j++)
                {
                    BoxCollider2D a = colliders[i], b = colliders[j];
                    Vector3 pa = a.transform.position, pb = b.transform.position;
                    // Boxes are tested at their object's position with no offset, rotation or
                    // scale, and overlapping bodies are never pushed apart or stopped, as Unity's
                    // solver would do.
                    if ((Falls(a) || Falls(b)) && Mathf.Abs(pa.x - pb.x) < (a.size.x + b.size.x) / 2 && Mathf.Abs(pa.y - pb.y) < (a.size.y + b.size.y) / 2)
                        now.Add((a, b));
                }
            foreach (var (a, b) in now.Where(p => !contacts.Contains(p)).ToArray())
            {
                Enter(a.gameObject, b.gameObject);
                Enter(b.gameObject, a.gameObject);
            }
            contacts = now;
        }

        static void Enter(GameObject self, GameObject other)
        {
            foreach (var b in self.components.OfType<MonoBehaviour>())
                Engine.Send(b, "OnCollisionEnter2D", new Collision2D { gameObject = other });
        }
    }
}
