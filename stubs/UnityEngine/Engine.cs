// Stand-in for the Unity engine's own part: the scene's objects, the frame loop and trigger contacts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> scene = new List<GameObject>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        /// <summary>
        /// Loads an empty scene: the objects made before leave it.
        /// </summary>
        public static void NewScene()
        {
            scene.Clear();
            started.Clear();
            touching.Clear();
            SceneManager.requested = null;
        }

        /// <summary>
        /// Makes the object a template: it leaves the scene, while its clones join it.
        /// </summary>
        public static GameObject Prefab(GameObject template)
        {
            scene.Remove(template);
            return template;
        }

        /// <summary>
        /// One frame: Start once before the first Update, Update on each script of each active object,
        /// then OnTriggerEnter on both objects of each contact that has just begun.
        /// </summary>
        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            foreach (MonoBehaviour script in Scripts())
            {
                if (Live(script.gameObject) && started.Add(script))
                {
                    Call(script, "Start");
                }
            }
            foreach (MonoBehaviour script in Scripts())
            {
                if (Live(script.gameObject) && started.Contains(script))
                {
                    Call(script, "Update");
                }
            }
            Contacts();
        }

        static void Contacts()
        {
            var colliders = scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<Collider>()).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    Vector3 p = a.transform.position, q = b.transform.position;
                    float dx = p.x - q.x, dy = p.y - q.y, dz = p.z - q.z, reach = a.radius + b.radius;
                    if (dx * dx + dy * dy + dz * dz > reach * reach)
                    {
                        continue;
                    }
                    now.Add((a, b));
                    if (touching.Contains((a, b)) || !Live(a.gameObject) || !Live(b.gameObject))
                    {
                        continue;
                    }
                    foreach (var (self, other) in new[] { (a, b), (b, a) })
                    {
                        foreach (MonoBehaviour script in self.gameObject.components.OfType<MonoBehaviour>().ToList())
                        {
                            Call(script, "OnTriggerEnter", other);
                        }
                    }
                }
            }
            touching = now;
        }

        static List<MonoBehaviour> Scripts() => scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static bool Live(GameObject gameObject) => gameObject.activeSelf && scene.Contains(gameObject);

        /// <summary>
        /// Calls a script's message by name, as Unity does; an exception is written out and the frame goes on.
        /// </summary>
        static void Call(MonoBehaviour script, string message, params object[] arguments)
        {
            try
            {
                script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, arguments);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }
    }
}
