// A stand-in for the Unity engine, not Unity itself: the player loop that the host runs frame by
// frame, with the scene's objects, 2D physics, coroutines and scene loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        /// <summary>Every object of the scene, active or not, in the order it was made.</summary>
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();
        internal static int frame;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public int frame;
        }

        /// <summary>Keeps a built object and its children out of the scene, as a prefab.</summary>
        public static GameObject Prefab(GameObject prefab)
        {
            foreach (var part in Tree(prefab))
                objects.Remove(part);
            return prefab;
        }

        /// <summary>One frame of 0.02 s.</summary>
        public static void RunFrame()
        {
            if (SceneManager.pending is int index)
            {
                SceneManager.pending = null;
                objects.Clear();
                doomed.Clear();
                routines.Clear();
                contacts.Clear();
                SceneManager.active.buildIndex = index;
                SceneManager.builders[index]();
            }
            Awake(Behaviours(objects));
            foreach (var behaviour in Behaviours(objects).Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            // FixedUpdate runs exactly once per frame, while Unity may run it zero or several
            // times per frame.
            Send("FixedUpdate");
            Physics();
            Send("Update");
            // Coroutines keep running on objects that have been deactivated, whereas Unity stops
            // them when the object is deactivated.
            foreach (var routine in routines.ToArray())
                if (routine.steps.Current is WaitForSecondsRealtime wait ? Time.time >= wait.until : routine.frame < frame)
                    Resume(routine);
            Send("LateUpdate");
            foreach (var gone in doomed.SelectMany(Tree).ToArray())
            {
                objects.Remove(gone);
                gone.transform.Attach(null);
                routines.RemoveAll(r => r.owner.gameObject == gone);
            }
            doomed.Clear();
            frame++;
        }

        internal static IEnumerable<GameObject> Tree(GameObject root) =>
            root.transform.children.SelectMany(child => Tree(child.gameObject)).Prepend(root);

        internal static MonoBehaviour[] Behaviours(IEnumerable<GameObject> scope) =>
            scope.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();

        internal static void Awake(IEnumerable<MonoBehaviour> behaviours)
        {
            foreach (var behaviour in behaviours.Where(b => !b.awake))
            {
                behaviour.awake = true;
                Call(behaviour, "Awake");
            }
        }

        static void Send(string message)
        {
            foreach (var behaviour in Behaviours(objects))
                Call(behaviour, message);
        }

        /// <summary>Calls a message by name, private or public; an exception goes to standard error.</summary>
        static void Call(MonoBehaviour behaviour, string message, params object[] args)
        {
            var key = (behaviour.GetType(), message);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = key.Item1.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return;
            try
            {
                method.Invoke(behaviour, args);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine($"{behaviour.gameObject.name}.{message}: {e.InnerException}");
            }
        }

        internal static void Resume(Routine routine)
        {
            routine.frame = frame;
            bool more;
            try
            {
                more = routine.steps.MoveNext();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine($"{routine.owner.gameObject.name} coroutine: {e}");
                more = false;
            }
            routines.Remove(routine);
            if (more) routines.Add(routine);
        }

        /// <summary>Bodies move by their velocity; pairs that begin or stop overlapping are told.</summary>
        static void Physics()
        {
            var active = objects.Where(o => o.activeInHierarchy).ToArray();
            foreach (var body in active.Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b != null))
                body.transform.position += (Vector3)body.velocity * Time.deltaTime;

            var colliders = active.Select(o => o.GetComponent<Collider2D>()).Where(c => c != null).ToArray();
            var moving = colliders.Select(c => c.GetComponent<Rigidbody2D>() != null).ToArray();
            var overlapping = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Length; i++)
                for (int j = i + 1; j < colliders.Length; j++)
                {
                    var pair = (colliders[i], colliders[j]);
                    if (!moving[i] && !moving[j]) continue;
                    if (!colliders[i].Overlaps(colliders[j])) continue;
                    overlapping.Add(pair);
                    if (contacts.Contains(pair)) continue;
                    bool trigger = colliders[i].isTrigger || colliders[j].isTrigger;
                    Touch(pair, trigger ? "OnTriggerEnter2D" : "OnCollisionEnter2D");
                }
            // Only trigger pairs are told when they separate. OnCollisionExit2D and the Stay
            // messages, which Unity sends, never occur here.
            foreach (var pair in contacts.Where(p => !overlapping.Contains(p) && (p.Item1.isTrigger || p.Item2.isTrigger)))
                Touch(pair, "OnTriggerExit2D");
            contacts = overlapping;
        }

        static void Touch((Collider2D, Collider2D) pair, string message)
        {
            Tell(pair.Item1, pair.Item2, message);
            Tell(pair.Item2, pair.Item1, message);
        }

        static void Tell(Collider2D self, Collider2D other, string message)
        {
            object argument = message == "OnCollisionEnter2D" ? new Collision2D { gameObject = other.gameObject } : other;
            foreach (var behaviour in self.gameObject.components.OfType<MonoBehaviour>())
                Call(behaviour, message, argument);
        }
    }
}
