// Stand-in for Unity's built-in components and assets: colliders with axis-aligned bounds,
// plain holders for Renderer, Light, Camera, AudioSource, Animator and LineRenderer, Material,
// Sprite, TextAsset, and Resources (blank placeholders for prefabs and sprites, real files for
// text).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Bounds
    {
        public Vector3 center, size;

        public Bounds(Vector3 center, Vector3 size)
        {
            this.center = center;
            this.size = size;
        }

        public Vector3 min { get { return center - size / 2; } }

        public Vector3 max { get { return center + size / 2; } }

        public bool Intersects(Bounds o)
        {
            return min.x <= o.max.x && max.x >= o.min.x && min.y <= o.max.y && max.y >= o.min.y && min.z <= o.max.z && max.z >= o.min.z;
        }
    }

    public abstract class Collider : Component
    {
        public bool enabled { get; set; } = true;

        public bool isTrigger { get; set; }

        public abstract Bounds bounds { get; }

        protected Vector3 AbsScale
        {
            get { Vector3 s = transform.lossyScale; return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)); }
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }

        public Vector3 size { get; set; } = Vector3.one;

        public override Bounds bounds { get { return new Bounds(transform.TransformPoint(center), Vector3.Scale(size, AbsScale)); } }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }

        public float radius { get; set; } = 0.5f;

        public override Bounds bounds
        {
            get
            {
                Vector3 s = AbsScale;
                float d = radius * 2 * Math.Max(s.x, Math.Max(s.y, s.z));
                return new Bounds(transform.TransformPoint(center), new Vector3(d, d, d));
            }
        }
    }

    public struct RaycastHit
    {
        public Collider collider { get; set; }
        public Vector3 point { get; set; }
        public Transform transform { get { return collider?.transform; } }
    }

    /// <summary>Rays hit nothing (there is no scene geometry); overlaps test the colliders' bounds.</summary>
    public static class Physics
    {
        /// <summary>Enabled colliders on active objects whose bounds the sphere touches.</summary>
        public static Collider[] OverlapSphere(Vector3 position, float radius)
        {
            // Overlap is tested against each collider's axis-aligned bounds box here, so a sphere
            // or a rotated box also reaches into the corners of its box; Unity tests the
            // collider's true shape.
            return Engine.AllObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>())
                .Where(c => c.enabled && Touches(c.bounds, position, radius)).ToArray();
        }

        static bool Touches(Bounds b, Vector3 p, float radius)
        {
            Vector3 min = b.min, max = b.max;
            var nearest = new Vector3(Mathf.Clamp(p.x, min.x, max.x), Mathf.Clamp(p.y, min.y, max.y), Mathf.Clamp(p.z, min.z, max.z));
            return (nearest - p).sqrMagnitude <= radius * radius;
        }
    }

    public class Material : Object
    {
        public Color color { get; set; } = Color.white;
    }

    public class Renderer : Component
    {
        Material shared;

        public bool enabled { get; set; } = true;

        public Material material
        {
            // The first read makes a material named after the object, and afterwards the stored
            // instance is returned as it is; Unity's renderer.material hands back this renderer's
            // own copy of the shared material.
            get { return shared ?? (shared = new Material { name = name }); }
            set { shared = value; }
        }
    }

    public class MeshRenderer : Renderer { }

    public class LineRenderer : Renderer
    {
        readonly Dictionary<int, Vector3> points = new Dictionary<int, Vector3>();

        public void SetPosition(int index, Vector3 position) { points[index] = position; }

        public Vector3 GetPosition(int index) { return points.TryGetValue(index, out Vector3 p) ? p : Vector3.zero; }
    }

    public class Light : Behaviour
    {
        public float intensity { get; set; } = 1f;
    }

    public class Camera : Behaviour
    {
        /// <summary>The object tagged MainCamera, else a placeholder "Main Camera" with a Camera.</summary>
        public static Camera main
        {
            get
            {
                GameObject g = GameObject.FindWithTag("MainCamera");
                if (g == null)
                {
                    // Unity gives null when no camera is tagged MainCamera; this stub makes a
                    // placeholder object with a Camera instead.
                    g = new GameObject("Main Camera", false, true) { tag = "MainCamera" };
                }
                return g.GetComponent<Camera>() ?? g.AddComponent<Camera>();
            }
        }
    }

    public class AudioSource : Behaviour
    {
        public float volume { get; set; } = 1f;

        /// <summary>
        /// Plays nothing in this stub.
        /// </summary>
        public void Play() { }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) { bools[name] = value; }
    }

    public class Sprite : Object { }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    /// <summary>
    /// Prefabs load as blank placeholder GameObjects (the same asset for the same path), sprites
    /// as blank Sprites, and text assets from the Resources folder beside the game's assembly.
    /// </summary>
    public static class Resources
    {
        internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

        static string Folder { get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources"); } }

        static string TextFile(string path)
        {
            foreach (string ext in new[] { ".json", ".txt", ".bytes", "" })
            {
                string file = Path.Combine(Folder, path + ext);
                if (File.Exists(file)) return file;
            }
            return null;
        }

        public static Object Load(string path) { return Load(path, TextFile(path) != null ? typeof(TextAsset) : typeof(GameObject)); }

        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

        public static Object Load(string path, Type type)
        {
            string key = type.Name + ":" + path;
            if (cache.TryGetValue(key, out Object o) && o) return o;
            // A path with no text file still yields a new blank Sprite, Material or GameObject
            // here, where Unity returns null for an asset that does not exist.
            string name = path.Split('/').Last();
            if (type == typeof(TextAsset))
            {
                string file = TextFile(path);
                if (file == null) return null;
                o = new TextAsset { name = name, text = File.ReadAllText(file) };
            }
            else if (type == typeof(Sprite)) o = new Sprite { name = name };
            else if (type == typeof(Material)) o = new Material { name = name };
            else if (type == typeof(GameObject) || type == typeof(Object)) o = new GameObject(name, true, true);
            else return null;
            cache[key] = o;
            return o;
        }
    }
}
