// Stand-in for Unity's player loop: the scene's objects, the messages sent at Unity's moments,
// coroutines, Invoke, deferred Destroy, trigger messages from overlapping collider bounds and
// scene loading. Runner (Runner.cs) is the public face that host/ and the tests drive.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    internal static class Engine
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<KeyValuePair<Object, double>> destroyQueue = new List<KeyValuePair<Object, double>>();
        internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        internal static double time, fixedTime;
        internal static bool inFixedStep;
        internal static int frameCount;
        internal static string sceneName = "";
        internal static bool quitRequested, quit;

        internal sealed class Invocation
        {
            internal readonly MonoBehaviour owner;
            internal readonly string method;
            internal double at;
            internal readonly float repeat;

            internal Invocation(MonoBehaviour owner, string method, double at, float repeat)
            {
                this.owner = owner;
                this.method = method;
                this.at = at;
                this.repeat = repeat;
            }
        }

        internal static void Reset(string scene)
        {
            foreach (GameObject g in roots.ToList()) DestroyNow(g);
            roots.Clear();
            coroutines.Clear();
            invokes.Clear();
            destroyQueue.Clear();
            loads.Clear();
            touching.Clear();
            time = fixedTime = 0;
            frameCount = 0;
            sceneName = scene;
            quitRequested = quit = false;
            Application.targetFrameRate = -1;
            // The generator is seeded with 0 on every reset, so runs repeat; Unity seeds it
            // differently at each launch.
            Random.InitState(0);
            SceneManager.sceneLoaded = null;
            Resources.cache.Clear();
        }

        internal static IEnumerable<GameObject> Descendants(GameObject g)
        {
            yield return g;
            foreach (Transform c in g.transform.children.ToList())
                foreach (GameObject d in Descendants(c.gameObject)) yield return d;
        }

        internal static List<GameObject> AllObjects()
        {
            return roots.ToList().Where(r => !r.destroyed).SelectMany(Descendants).Where(g => !g.destroyed).ToList();
        }

        internal static string PathOf(GameObject g)
        {
            Transform p = g.transform.parent;
            return p == null ? g.name : PathOf(p.gameObject) + "/" + g.name;
        }

        internal static GameObject FindActive(string name)
        {
            if (!name.Contains("/")) return AllObjects().FirstOrDefault(g => g.activeInHierarchy && g.name == name);
            string path = name.TrimStart('/');
            return AllObjects().FirstOrDefault(g => g.activeInHierarchy
                && (PathOf(g) == path || !name.StartsWith("/") && PathOf(g).EndsWith("/" + path)));
        }

        internal static Transform NewPlaceholder(string name, Transform parent)
        {
            var g = new GameObject(name, false, true);
            g.transform.SetParent(parent, false);
            return g.transform;
        }

        internal static Type Concrete(Type type)
        {
            // Unity cannot add an abstract Collider or Renderer at all; this stub adds a
            // BoxCollider or a MeshRenderer in its place.
            if (type == typeof(Collider)) return typeof(BoxCollider);
            if (type == typeof(Renderer)) return typeof(MeshRenderer);
            throw new ArgumentException("Cannot add the abstract component " + type.Name);
        }

        static void Link(Transform child, Transform parent)
        {
            child.parentValue = parent;
            parent.children.Add(child);
        }

        internal static GameObject Clone(GameObject source, Transform parent)
        {
            var map = new Dictionary<Object, Object>();
            var pairs = new List<KeyValuePair<Component, Component>>();
            GameObject copy = CloneTree(source, map, pairs);
            copy.name = source.name + "(Clone)";
            foreach (var p in pairs) CopyFields(p.Key, p.Value, map);
            copy.isAsset = false;
            if (parent != null) Link(copy.transform, parent);
            else roots.Add(copy);
            if (parent != null && parent.gameObject.placeholder) copy.placeholder = true;
            if (copy.activeInHierarchy) Activated(copy);
            return copy;
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            var g = new GameObject(src.name, true, src.placeholder);
            g.activeSelfValue = src.activeSelfValue;
            g.tag = src.tag;
            g.layer = src.layer;
            map[src] = g;
            map[src.transform] = g.transform;
            g.transform.localPosition = src.transform.localPosition;
            g.transform.localRotation = src.transform.localRotation;
            g.transform.localScale = src.transform.localScale;
            if (src.transform is RectTransform sr && g.transform is RectTransform gr) gr.sizeDelta = sr.sizeDelta;
            foreach (Component c in src.components.Skip(1).Where(c => !c.destroyed))
            {
                var n = (Component)Activator.CreateInstance(c.GetType());
                n.go = g;
                g.components.Add(n);
                map[c] = n;
                pairs.Add(new KeyValuePair<Component, Component>(c, n));
            }
            foreach (Transform child in src.transform.children.Where(t => !t.go.destroyed))
            {
                GameObject cg = CloneTree(child.gameObject, map, pairs);
                cg.isAsset = false;
                Link(cg.transform, g.transform);
            }
            return g;
        }

        static readonly Type[] baseTypes = { typeof(Object), typeof(Component), typeof(MonoBehaviour) };

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != null && !baseTypes.Contains(t); t = t.BaseType)
            {
                // Every instance field is copied, including private and non-serialized ones,
                // whereas Unity's Instantiate carries over only serialized data; arrays,
                // dictionaries and plain objects end up shared with the source, and only generic
                // lists are rebuilt.
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    f.SetValue(to, CopyValue(f.GetValue(from), map));
            }
        }

        static object CopyValue(object v, Dictionary<Object, Object> map)
        {
            if (v is Object o && map.TryGetValue(o, out Object mapped)) return mapped;
            // A UnityEvent comes out empty, so persistent listeners set on the source are lost,
            // whereas Unity's Instantiate keeps them.
            if (v is Events.UnityEventBase) return Activator.CreateInstance(v.GetType());
            if (v is IList list && v.GetType().IsGenericType)
            {
                var copy = (IList)Activator.CreateInstance(v.GetType());
                foreach (object e in list) copy.Add(CopyValue(e, map));
                return copy;
            }
            return v;
        }

        internal static void Destroy(Object obj, float delay)
        {
            if (obj != null) destroyQueue.Add(new KeyValuePair<Object, double>(obj, time + delay));
        }

        internal static void DestroyNow(Object obj)
        {
            if ((object)obj == null || obj.destroyed) return;
            if (obj is GameObject g)
            {
                List<GameObject> all = Descendants(g).ToList();
                foreach (GameObject d in all.Where(d => d.activeInHierarchy))
                    foreach (MonoBehaviour m in d.components.OfType<MonoBehaviour>().Where(m => m.awoken && m.enabled).ToList())
                        Send(m, "OnDisable", null);
                foreach (GameObject d in all)
                    foreach (MonoBehaviour m in d.components.OfType<MonoBehaviour>().Where(m => m.awoken).ToList())
                        Send(m, "OnDestroy", null);
                foreach (GameObject d in all)
                {
                    d.destroyed = true;
                    foreach (Component c in d.components) c.destroyed = true;
                }
                Transform p = g.transform.parent;
                if (p != null) p.children.Remove(g.transform);
                roots.Remove(g);
            }
            else if (obj is Component c)
            {
                if (c is Transform) throw new InvalidOperationException("Can't destroy Transform component.");
                if (c is MonoBehaviour m && m.awoken)
                {
                    if (m.enabled && m.gameObject.activeInHierarchy) Send(m, "OnDisable", null);
                    Send(m, "OnDestroy", null);
                }
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
            else obj.destroyed = true;
            coroutines.RemoveAll(co => co.owner.destroyed);
            invokes.RemoveAll(i => i.owner.destroyed);
        }

        internal static void Awaken(Component c)
        {
            if (!(c is MonoBehaviour m) || m.awoken) return;
            m.awoken = true;
            Send(m, "Awake", null);
            if (m.enabled && m.gameObject.activeInHierarchy && !m.destroyed) Send(m, "OnEnable", null);
        }

        internal static void Activated(GameObject g)
        {
            foreach (GameObject d in Descendants(g).ToList())
            {
                if (!d.activeInHierarchy) continue;
                foreach (MonoBehaviour m in d.components.OfType<MonoBehaviour>().ToList())
                {
                    if (!m.awoken) Awaken(m);
                    else if (m.enabled) Send(m, "OnEnable", null);
                }
            }
        }

        internal static void Deactivated(List<GameObject> wereActive)
        {
            foreach (GameObject d in wereActive.Where(d => !d.activeInHierarchy))
            {
                foreach (MonoBehaviour m in d.components.OfType<MonoBehaviour>().Where(m => m.awoken && m.enabled).ToList())
                    Send(m, "OnDisable", null);
                coroutines.RemoveAll(co => co.owner.gameObject == d);
            }
        }

        internal static MethodInfo Method(Type type, string name, int args = -1)
        {
            string key = type.FullName + "." + name + "/" + args;
            if (methods.TryGetValue(key, out MethodInfo mi)) return mi;
            for (Type t = type; t != null && mi == null; t = t.BaseType)
                mi = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && (args < 0 || m.GetParameters().Length == args));
            methods[key] = mi;
            return mi;
        }

        /// <summary>Calls the named message on a script; an exception is logged and the loop goes on.</summary>
        internal static bool Send(MonoBehaviour m, string name, object[] args)
        {
            MethodInfo mi = Method(m.GetType(), name, args == null ? 0 : args.Length);
            if (mi == null && args != null) { mi = Method(m.GetType(), name, 0); args = null; }
            if (mi == null) return false;
            try
            {
                object result = mi.Invoke(m, args);
                if (result is IEnumerator routine && (name == "Start" || mi.ReturnType == typeof(IEnumerator))) StartCoroutine(m, routine);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
            return true;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine(owner, routine);
            coroutines.Add(c);
            c.Step();
            if (c.done) coroutines.Remove(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> which)
        {
            foreach (Coroutine c in coroutines.Where(c => c.owner == owner && which(c)).ToList())
            {
                c.done = true;
                coroutines.Remove(c);
            }
        }

        static List<MonoBehaviour> Scripts(bool started)
        {
            return AllObjects().Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<MonoBehaviour>())
                .Where(m => m.enabled && m.awoken && m.started == started).ToList();
        }

        static void Broadcast(string message)
        {
            foreach (MonoBehaviour m in Scripts(true))
                if (!m.destroyed && m.enabled && m.gameObject.activeInHierarchy) Send(m, message, null);
        }

        static void RunStarts()
        {
            for (int round = 0; round < 10; round++)
            {
                List<MonoBehaviour> pending = Scripts(false);
                if (pending.Count == 0) return;
                foreach (MonoBehaviour m in pending)
                {
                    if (m.destroyed || m.started) continue;
                    m.started = true;
                    Send(m, "Start", null);
                }
            }
        }

        static void ResumeCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in coroutines.ToList())
            {
                if (c.done || c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { coroutines.Remove(c); continue; }
                if (c.Ready(endOfFrame)) c.Step();
                if (c.done) coroutines.Remove(c);
            }
        }

        static void RunInvokes()
        {
            foreach (Invocation i in invokes.Where(i => i.at <= time + 1e-6).OrderBy(i => i.at).ToList())
            {
                if (!invokes.Contains(i)) continue;
                if (i.repeat > 0) i.at += i.repeat;
                else invokes.Remove(i);
                if (!i.owner.destroyed) Send(i.owner, i.method, null);
            }
        }

        static void PhysicsStep()
        {
            List<Collider> all = AllObjects().Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled).ToList();
            var now = new HashSet<Tuple<Collider, Collider>>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider a = all[i], b = all[j];
                    // A pair needs only one trigger here; Unity also requires a Rigidbody on one
                    // side, and it tests the true shapes rather than bounds boxes.
                    if (!a.isTrigger && !b.isTrigger) continue;
                    if (Related(a.transform, b.transform) || !a.bounds.Intersects(b.bounds)) continue;
                    now.Add(a.id < b.id ? Tuple.Create(a, b) : Tuple.Create(b, a));
                }
            foreach (var pair in now)
            {
                string message = touching.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter";
                Trigger(pair, message);
            }
            foreach (var pair in touching.Where(p => !now.Contains(p) && !p.Item1.destroyed && !p.Item2.destroyed
                && p.Item1.enabled && p.Item2.enabled && p.Item1.gameObject.activeInHierarchy && p.Item2.gameObject.activeInHierarchy).ToList())
                Trigger(pair, "OnTriggerExit");
            touching = now;
        }

        static bool Related(Transform a, Transform b)
        {
            for (Transform t = a; t != null; t = t.parent) if (t == b) return true;
            for (Transform t = b; t != null; t = t.parent) if (t == a) return true;
            return false;
        }

        static void Trigger(Tuple<Collider, Collider> pair, string message)
        {
            // Only enabled scripts receive trigger messages here; Unity also delivers them to
            // disabled MonoBehaviours.
            foreach (MonoBehaviour m in pair.Item1.gameObject.components.OfType<MonoBehaviour>().Where(m => m.enabled).ToList())
                if (!pair.Item2.destroyed) Send(m, message, new object[] { pair.Item2 });
            foreach (MonoBehaviour m in pair.Item2.gameObject.components.OfType<MonoBehaviour>().Where(m => m.enabled).ToList())
                if (!pair.Item1.destroyed) Send(m, message, new object[] { pair.Item1 });
        }

        internal static void LoadNow(string name)
        {
            // Loading only clears the old scene: no objects of the new scene are created, unlike
            // in Unity.
            foreach (GameObject g in roots.Where(r => !r.keptOnLoad).ToList()) DestroyNow(g);
            touching.Clear();
            sceneName = name;
            SceneManager.sceneLoaded?.Invoke(SceneManager.GetActiveScene(), LoadSceneMode.Single);
        }

        /// <summary>Objects whose Destroy has come due go now, as at the end of Unity's frame.</summary>
        internal static void DestroyDue()
        {
            foreach (var d in destroyQueue.Where(d => d.Value <= time + 1e-6).ToList())
            {
                destroyQueue.Remove(d);
                DestroyNow(d.Key);
            }
        }

        internal static void Frame()
        {
            if (quit) return;
            frameCount++;
            time += Time.frameDelta;
            RunStarts();
            // Fixed steps catch up with no cap, unlike Unity, which limits a frame's catch-up by
            // Time.maximumDeltaTime.
            while (fixedTime + Time.fixedDeltaTime <= time + 1e-6)
            {
                fixedTime += Time.fixedDeltaTime;
                inFixedStep = true;
                Broadcast("FixedUpdate");
                PhysicsStep();
                inFixedStep = false;
            }
            Broadcast("Update");
            ResumeCoroutines(false);
            RunInvokes();
            Broadcast("LateUpdate");
            ResumeCoroutines(true);
            DestroyDue();
            foreach (AsyncOperation op in loads.ToList())
            {
                // Progress rises by 0.1 each frame up to 0.9, whatever the scene holds.
                if (op.progress < 0.9f) op.progress = Math.Min(0.9f, op.progress + 0.1f);
                else if (op.allowSceneActivation)
                {
                    loads.Remove(op);
                    LoadNow(op.scene);
                    op.progress = 1f;
                    op.isDone = true;
                }
            }
            if (quitRequested)
            {
                foreach (MonoBehaviour m in AllObjects().SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(m => m.awoken).ToList())
                    Send(m, "OnApplicationQuit", null);
                quit = true;
            }
        }
    }
}
