// Stand-in for Unity's 2D physics: bodies fall and move by their velocity, boxes that start to
// overlap send OnTriggerEnter2D or OnCollisionEnter2D, and a zero-length Raycast finds a box.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1, gravityScale = 1;
        public bool isKinematic;

        /// <summary>One physics step of Unity's default force mode.</summary>
        public void AddForce(Vector2 force)
        {
            // The velocity changes at once, with a fixed step of 0.02 seconds. Unity applies the
            // force at its next physics step, using Time.fixedDeltaTime.
            velocity = new Vector2(velocity.x + force.x / mass * 0.02f, velocity.y + force.y / mass * 0.02f);
        }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;
        public Vector2 size = new Vector2(1, 1);

        internal bool Contem(Vector2 p)
        {
            Vector2 c = (Vector2)transform.position + offset;
            return System.Math.Abs(p.x - c.x) <= size.x / 2 && System.Math.Abs(p.y - c.y) <= size.y / 2;
        }

        internal bool Sobrepoe(Collider2D o)
        {
            Vector2 a = (Vector2)transform.position + offset, b = (Vector2)o.transform.position + o.offset;
            return System.Math.Abs(a.x - b.x) < (size.x + o.size.x) / 2 && System.Math.Abs(a.y - b.y) < (size.y + o.size.y) / 2;
        }
    }

    public class BoxCollider2D : Collider2D { }

    public class Collision2D
    {
        public GameObject gameObject;
        public Collider2D collider;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask m) => m.value;
        public static implicit operator LayerMask(int v) => new LayerMask { value = v };
    }

    public static class Physics2D
    {
        internal static readonly HashSet<(Collider2D, Collider2D)> contatos = new HashSet<(Collider2D, Collider2D)>();

        static IEnumerable<Collider2D> Ativos() =>
            Host.objects.Where(o => o.activeSelf && !o.destroyed).SelectMany(o => o.Components.OfType<Collider2D>()).Where(c => c.enabled);

        /// <summary>
        /// Direction and distance are ignored, and the first box in object order that contains the
        /// origin is hit. Unity casts along the ray and returns the nearest hit.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            foreach (Collider2D c in Ativos())
                if ((layerMask & (1 << c.gameObject.layer)) != 0 && c.Contem(origin))
                    return new RaycastHit2D { collider = c };
            return new RaycastHit2D();
        }

        static bool Dinamico(Collider2D c) => c.GetComponent<Rigidbody2D>() is Rigidbody2D r && !r.isKinematic;

        internal static void Passo(float dt)
        {
            foreach (GameObject o in Host.objects.ToList())
            {
                if (!o.activeSelf || !(o.GetComponent<Rigidbody2D>() is Rigidbody2D r)) continue;
                if (!r.isKinematic) r.velocity = new Vector2(r.velocity.x, r.velocity.y - 9.81f * r.gravityScale * dt);
                o.transform.position = new Vector3(o.transform.position.x + r.velocity.x * dt, o.transform.position.y + r.velocity.y * dt, o.transform.position.z);
            }
            List<Collider2D> ativos = Ativos().ToList();
            for (int i = 0; i < ativos.Count; i++)
                for (int j = i + 1; j < ativos.Count; j++)
                {
                    Collider2D a = ativos[i], b = ativos[j];
                    if (a.gameObject == b.gameObject) continue;
                    if (!a.Sobrepoe(b)) { contatos.Remove((a, b)); continue; }
                    if (!(Dinamico(a) || Dinamico(b)) || !contatos.Add((a, b))) continue;
                    if (a.isTrigger || b.isTrigger)
                    {
                        Entra(a, "OnTriggerEnter2D", b);
                        Entra(b, "OnTriggerEnter2D", a);
                    }
                    else
                    {
                        // Solid boxes only receive the message here. Nothing stops or separates
                        // them, unlike in Unity's physics.
                        Entra(a, "OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject, collider = b });
                        Entra(b, "OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject, collider = a });
                    }
                }
        }

        static void Entra(Collider2D quem, string mensagem, object outro)
        {
            foreach (Component c in quem.gameObject.Components.ToList())
                if (c is MonoBehaviour) Host.Send(c, mensagem, outro);
        }
    }
}
