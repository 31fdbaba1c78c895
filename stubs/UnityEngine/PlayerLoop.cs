// A stand-in for the Unity engine's player loop, for the start to call: it holds the scene, steps it,
// delivers contacts and pointer events, and carries out destroys. Lifecycle methods are private in the
// scripts, so they are found by name, as the engine does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        public const float fixedDeltaTime = 0.02f;

        private static readonly List<GameObject> scene = new List<GameObject>();
        private static readonly Dictionary<Object, float> destroys = new Dictionary<Object, float>();
        private static long steps;

        public static IReadOnlyList<GameObject> objects => scene;

        internal static void Add(GameObject gameObject)
        {
            scene.Add(gameObject);
        }

        // The earliest request counts.
        internal static void Destroy(Object obj, float due)
        {
            destroys[obj] = Math.Min(due, destroys.GetValueOrDefault(obj, due));
        }

        public static void Step()
        {
            Wake();
            Time.deltaTime = fixedDeltaTime;
            Call("FixedUpdate");
            // Bodies move by velocity alone, with no gravity, drag or collision response, whereas
            // a Unity Rigidbody2D falls under gravity by default.
            foreach (Rigidbody2D body in Live().Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b != null))
            {
                body.transform.position = body.transform.position + (Vector3)(body.velocity * fixedDeltaTime);
            }
            Call("Update");
            steps++;
            Time.time = (float)(steps * (double)fixedDeltaTime);
            Sweep();
        }

        // The contact that the engine's physics would find: both sides hear of it, each getting the other.
        public static void Contact(GameObject a, GameObject b)
        {
            if (!IsLive(a) || !IsLive(b))
            {
                return;
            }
            Wake();
            // Unlike the engine, which sends OnCollisionEnter2D only where colliders meet and a
            // Rigidbody2D takes part, any two live objects get it here, walls with no body
            // included.
            Call(a, "OnCollisionEnter2D", new Collision2D(b));
            Call(b, "OnCollisionEnter2D", new Collision2D(a));
            Sweep();
        }

        public static void Send<T>(GameObject target, Action<T> handler)
        {
            if (IsLive(target))
            {
                target.components.OfType<T>().ToList().ForEach(handler);
            }
        }

        // The scene is cleared, with OnDestroy on every behaviour that woke.
        public static void Unload()
        {
            scene.ToList().ForEach(Remove);
            destroys.Clear();
        }

        private static List<GameObject> Live()
        {
            return scene.Where(o => o.activeSelf).ToList();
        }

        private static bool IsLive(GameObject gameObject)
        {
            return gameObject.activeSelf && scene.Contains(gameObject);
        }

        private static List<Behaviour> Behaviours()
        {
            return Live().SelectMany(o => o.components.OfType<Behaviour>()).ToList();
        }

        private static void Wake()
        {
            List<Behaviour> sleeping;
            while ((sleeping = Behaviours().Where(b => !b.awoken).ToList()).Count > 0)
            {
                foreach (Behaviour behaviour in sleeping)
                {
                    behaviour.awoken = true;
                    Invoke(behaviour, "Awake");
                }
            }
            foreach (Behaviour behaviour in Behaviours().Where(b => !b.started))
            {
                behaviour.started = true;
                Invoke(behaviour, "Start");
            }
        }

        private static void Call(string method)
        {
            Live().ForEach(o => Call(o, method));
        }

        private static void Call(GameObject gameObject, string method, params object[] args)
        {
            foreach (Behaviour behaviour in gameObject.components.OfType<Behaviour>().ToList())
            {
                if (IsLive(gameObject))
                {
                    Invoke(behaviour, method, args);
                }
            }
        }

        private static void Invoke(Behaviour behaviour, string method, params object[] args)
        {
            MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // An exception from a script stops the step and reaches the caller, where Unity would
            // log it and go on with the other scripts.
            info?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        // Carries out the destroys that are due by this step.
        private static void Sweep()
        {
            foreach (Object obj in destroys.Where(d => d.Value <= Time.time + fixedDeltaTime / 2).Select(d => d.Key).ToList())
            {
                destroys.Remove(obj);
                if (obj is GameObject gameObject && scene.Contains(gameObject))
                {
                    Remove(gameObject);
                }
            }
        }

        private static void Remove(GameObject gameObject)
        {
            scene.Remove(gameObject);
            foreach (Behaviour behaviour in gameObject.components.OfType<Behaviour>().Where(b => b.awoken))
            {
                Invoke(behaviour, "OnDestroy");
            }
        }
    }
}
