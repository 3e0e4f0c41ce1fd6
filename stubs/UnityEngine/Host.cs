// Stand-in for the Unity engine's player loop and physics contacts (the host, not rebuilt): the example
// and the tests call Host.Run to advance the game, and Host.Reset to clear the world between runs.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        public const float Step = 0.02f;
        internal static double now;
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        // Advances the game by the given seconds of game time, in fixed steps.
        public static void Run(float seconds)
        {
            // Unity runs Update and LateUpdate once per frame of varying length and FixedUpdate on
            // its own clock. Here each step runs Start, FixedUpdate, contacts, Update, coroutines
            // and LateUpdate once, in that order.
            for (int i = (int)MathF.Round(seconds / Step); i > 0; i--)
            {
                now += Time.deltaTime;
                var running = coroutines.ToList();
                foreach (var b in Behaviours().Where(b => !b.started)) { b.started = true; b.Send("Start"); }
                Each("FixedUpdate");
                Contacts();
                Each("Update");
                foreach (var c in running) if (c.Due && coroutines.Contains(c)) c.Resume();
                Each("LateUpdate");
                Input.EndStep();
            }
        }

        public static void Reset()
        {
            GameObject.all.Clear();
            coroutines.Clear();
            touching.Clear();
            now = 0;
            Time.timeScale = 1;
            Input.Clear();
            PlayerPrefs.Clear();
            SceneManager.active = default;
        }

        static List<T> Live<T>() where T : Component =>
            GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToList();
        static IEnumerable<MonoBehaviour> Behaviours() => Live<MonoBehaviour>().Where(b => b.live);
        static void Each(string message) { foreach (var b in Behaviours()) if (b.started) b.Send(message); }
        internal static IEnumerable<Collider> Colliders() => Live<Collider>().Where(c => c.live);

        // Colliders are spheres at their object's position.
        static void Contacts()
        {
            var cs = Colliders().ToList();
            var overlapping = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < cs.Count; i++)
                for (int j = i + 1; j < cs.Count; j++)
                {
                    Collider a = cs[i], b = cs[j];
                    if (a.gameObject == b.gameObject || !a.live || !b.live
                        || (a.transform.position - b.transform.position).magnitude > a.radius + b.radius) continue;
                    overlapping.Add((a, b));
                    bool trigger = a.isTrigger || b.isTrigger, was = touching.Contains((a, b));
                    // Messages go out whether or not either object has a Rigidbody, though Unity
                    // sends none without one. No OnCollisionStay or OnCollisionExit is ever sent.
                    if (trigger) Both(a, b, was ? "OnTriggerStay" : "OnTriggerEnter");
                    else if (!was) { a.gameObject.Send("OnCollisionEnter", new Collision(b.gameObject)); b.gameObject.Send("OnCollisionEnter", new Collision(a.gameObject)); }
                }
            foreach (var (a, b) in touching)
                if (!overlapping.Contains((a, b)) && a.live && b.live && (a.isTrigger || b.isTrigger)) Both(a, b, "OnTriggerExit");
            touching = overlapping;
        }

        static void Both(Collider a, Collider b, string message)
        {
            a.gameObject.Send(message, b);
            b.gameObject.Send(message, a);
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float time => (float)Host.now;
        /// <summary>
        /// Fixed at 0.02 s times timeScale, whereas Unity's varies with frame time.
        /// </summary>
        public static float deltaTime => Host.Step * timeScale;
    }

    public class Collider : Behaviour
    {
        public bool isTrigger;
        public float radius = 0.5f;
    }

    public class SphereCollider : Collider { }
    public class CapsuleCollider : Collider { }

    public class Collision
    {
        public readonly GameObject gameObject;
        public Collision(GameObject other) => gameObject = other;
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
    }

    public static class Physics
    {
        // The nearest collider on a layer in the mask that the ray meets, leaving out those that hold the origin.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default;
            var d = direction.normalized;
            foreach (var c in Host.Colliders())
            {
                var toCentre = c.transform.position - origin;
                float along = Vector3.Dot(toCentre, d), apart = Vector3.Dot(toCentre, toCentre), r2 = c.radius * c.radius, off = apart - along * along;
                if ((layerMask & 1 << c.gameObject.layer) == 0 || apart <= r2 || off > r2) continue;
                float distance = along - MathF.Sqrt(r2 - off);
                if (distance >= 0 && distance <= maxDistance && (hitInfo.collider == null || distance < hitInfo.distance))
                    hitInfo = new RaycastHit { collider = c, distance = distance };
            }
            return hitInfo.collider != null;
        }
    }
}
