// The player loop and input of the engine stand-in, which host/ and the tests drive: run frames,
// click a Button by its hierarchy path, press, release and drag the pointer on an object, set an
// InputField or a Slider, and list the active texts under a root.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    /// <summary>
    /// Input is handled as within a frame: what it destroys is gone before the next frame, as the
    /// end of Unity's frame would have it.
    /// </summary>
    public static class Runner
    {
        /// <summary>Empties the world and starts again at time 0 in the named first scene.</summary>
        public static void Reset(string firstScene) { Engine.Reset(firstScene); }

        /// <summary>True once Application.Quit has ended the loop.</summary>
        public static bool HasQuit { get { return Engine.quit; } }

        public static void Frame() { Engine.Frame(); }

        /// <summary>Runs frames until the given seconds of virtual time have passed, or the game quits.</summary>
        public static void Run(float seconds)
        {
            double end = Engine.time + seconds - 1e-6;
            do Engine.Frame(); while (Engine.time < end && !Engine.quit);
        }

        /// <summary>
        /// The active object at this hierarchy path from a scene root, e.g. "Canvas/MainPanel/Bg/Pack";
        /// "Name[1]" is the second of siblings that share a name.
        /// </summary>
        public static GameObject Find(string path)
        {
            return Engine.AllObjects().FirstOrDefault(g => g.activeInHierarchy && PathOf(g) == path);
        }

        static string PathOf(GameObject g)
        {
            Transform p = g.transform.parent;
            if (p == null) return g.name;
            int same = p.children.Where(c => c.gameObject.name == g.name).ToList().IndexOf(g.transform);
            return PathOf(p.gameObject) + "/" + g.name + (same > 0 ? "[" + same + "]" : "");
        }

        static GameObject Require(string path)
        {
            GameObject g = Find(path);
            if (g == null) throw new InvalidOperationException("No active object at " + path);
            return g;
        }

        public static void Tap(string path)
        {
            Button b = Require(path).components.OfType<Button>().FirstOrDefault();
            if (b == null || !b.enabled || !b.interactable) throw new InvalidOperationException("No enabled Button at " + path);
            b.onClick.Invoke();
            Engine.DestroyDue();
        }

        static PointerEventData Pointer(Vector2 position)
        {
            return new PointerEventData(EventSystem.current) { position = position };
        }

        static IEnumerable<T> Handlers<T>(GameObject g)
        {
            return g.components.OfType<MonoBehaviour>().Where(m => m.enabled).OfType<T>().ToList();
        }

        public static void Press(string path)
        {
            GameObject g = Require(path);
            foreach (IPointerDownHandler h in Handlers<IPointerDownHandler>(g)) h.OnPointerDown(Pointer(Vector2.zero));
            Engine.DestroyDue();
        }

        public static void Release(string path)
        {
            GameObject g = Require(path);
            foreach (IPointerUpHandler h in Handlers<IPointerUpHandler>(g)) h.OnPointerUp(Pointer(Vector2.zero));
            Engine.DestroyDue();
        }

        public static void Drag(string path, float x, float y)
        {
            GameObject g = Require(path);
            foreach (IDragHandler h in Handlers<IDragHandler>(g)) h.OnDrag(Pointer(new Vector2(x, y)));
            Engine.DestroyDue();
        }

        public static void Type(string path, string text)
        {
            InputField f = Require(path).components.OfType<InputField>().FirstOrDefault();
            if (f == null) throw new InvalidOperationException("No InputField at " + path);
            f.text = text;
            f.onEndEdit.Invoke(f.text);
            Engine.DestroyDue();
        }

        public static void Slide(string path, float value)
        {
            Slider s = Require(path).components.OfType<Slider>().FirstOrDefault();
            if (s == null) throw new InvalidOperationException("No Slider at " + path);
            s.value = value;
            Engine.DestroyDue();
        }

        /// <summary>Every active, non-empty Text under the root, as "path: text".</summary>
        public static List<string> Texts(string rootPath)
        {
            GameObject root = Find(rootPath);
            if (root == null) return new List<string>();
            return Engine.Descendants(root).Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<Text>().Where(t => t.enabled && !string.IsNullOrEmpty(t.text)))
                .Select(t => PathOf(t.gameObject) + ": " + t.text).ToList();
        }
    }
}
