// Stand-in for the part of the Unity engine that hosts the game: the frame loop that calls the
// scripts' messages, coroutines, delayed destroys, a plain physics and navigation step, prefabs and
// scene loading. Not Unity itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal class Routine
        {
            internal MonoBehaviour owner;
            internal IEnumerator steps;
            internal float resumeAt;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(Object obj, float at)> destroys = new List<(Object, float)>();
        internal static readonly List<AsyncOperation> loading = new List<AsyncOperation>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        internal static float time;
        internal static int? sceneToLoad;

        /// <summary>Builds the scene of a build index, as the scene file would.</summary>
        public static Action<int> BuildScene;
        public static int Scene { get; private set; } = -1;

        /// <summary>Takes the object out of the loop and the tag search; its clones take part.</summary>
        public static GameObject Prefab(GameObject gameObject)
        {
            objects.Remove(gameObject);
            return gameObject;
        }

        /// <summary>One frame: Awake and Start on new behaviours, FixedUpdate, the physics step,
        /// Update, coroutines, destroys that are due, then a pending scene load.</summary>
        public static void Tick(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            time += deltaTime;
            var fresh = All<MonoBehaviour>().Where(b => !b.started).ToList();
            // Awake runs on the first Tick after a component is added, together with Start, while
            // Unity calls Awake as soon as the component is added or the object instantiated.
            fresh.ForEach(b => Send(b, "Awake"));
            foreach (var b in fresh)
            {
                b.started = true;
                Send(b, "Start");
            }
            // FixedUpdate runs once per Tick with the frame's deltaTime, whereas Unity runs it on
            // a fixed timestep, zero or several times a frame.
            Behaviours().ForEach(b => Send(b, "FixedUpdate"));
            Step(deltaTime);
            Behaviours().ForEach(b => Send(b, "Update"));
            foreach (var r in routines.ToList())
            {
                if (r.owner.Gone) routines.Remove(r);
                else if (time > r.resumeAt)
                {
                    routines.Remove(r);
                    Resume(r);
                }
            }
            foreach (var d in destroys.ToList().Where(d => time >= d.at))
            {
                destroys.Remove(d);
                Kill(d.obj);
            }
            foreach (var op in loading.ToList())
            {
                if (op.progress < 0.9f) op.progress = Math.Min(0.9f, op.progress + 0.3f);
                else
                {
                    loading.Remove(op);
                    op.progress = 1;
                    op.isDone = true;
                    sceneToLoad = op.scene;
                }
            }
            if (sceneToLoad is int index)
            {
                sceneToLoad = null;
                Unload();
                Scene = index;
                BuildScene(index);
            }
        }

        internal static void Unload()
        {
            objects.ToList().ForEach(Kill);
            destroys.Clear();
            routines.Clear();
            touching.Clear();
        }

        internal static void Resume(Routine r)
        {
            if (!r.steps.MoveNext()) return;
            r.resumeAt = time + (r.steps.Current is WaitForSeconds w ? w.seconds : 0);
            routines.Add(r);
        }

        static List<MonoBehaviour> Behaviours() => All<MonoBehaviour>().Where(b => b.enabled).ToList();

        static List<T> All<T>() where T : Component => objects.SelectMany(o => o.components.OfType<T>()).ToList();

        /// <summary>Calls a message method by its name, as Unity finds the private ones too.</summary>
        static void Send(MonoBehaviour b, string message, object argument = null)
        {
            if (!methods.TryGetValue((b.GetType(), message), out MethodInfo m))
                methods[(b.GetType(), message)] = m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null || b.Gone) return;
            m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { argument }, null);
        }

        static void SendAll(GameObject to, string message, object argument) => to.components.OfType<MonoBehaviour>().ToList().ForEach(b => Send(b, message, argument));

        static void Kill(Object obj)
        {
            if (obj.Gone) return;
            if (obj is GameObject go)
            {
                objects.Remove(go);
                go.components.OfType<MonoBehaviour>().Where(b => b.started).ToList().ForEach(b => Send(b, "OnDestroy"));
            }
            obj.destroyed = true;
        }

        /// <summary>Moves bodies and agents, then sends the trigger and collision messages.</summary>
        static void Step(float deltaTime)
        {
            foreach (var body in All<Rigidbody>()) body.transform.position += body.velocity * deltaTime;
            foreach (var agent in All<AI.NavMeshAgent>().Where(a => a.destination.HasValue))
            {
                Vector3 d = agent.destination.Value - agent.transform.position;
                float reach = agent.speed * deltaTime;
                agent.transform.position += d.magnitude <= reach ? d : d * (reach / d.magnitude);
            }
            var colliders = All<Collider>();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if ((a.transform.position - b.transform.position).magnitude > a.radius + b.radius) continue;
                    // Trigger and collision messages go to any overlapping pair here, while Unity
                    // sends them only when at least one of the two objects has a Rigidbody.
                    if (a.isTrigger) SendAll(a.gameObject, "OnTriggerStay", b);
                    if (b.isTrigger) SendAll(b.gameObject, "OnTriggerStay", a);
                    if (a.isTrigger || b.isTrigger) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    SendAll(a.gameObject, "OnCollisionEnter", new Collision { gameObject = b.gameObject });
                    SendAll(b.gameObject, "OnCollisionEnter", new Collision { gameObject = a.gameObject });
                }
            }
            touching = now;
        }
    }
}
