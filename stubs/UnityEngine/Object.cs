// Stands in for Unity: the objects, components and scene that the scripts use, with Unity's
// rules for them (Start before the first Update, Destroy at the end of the frame, Instantiate
// copying components with their field values). Only the members that the scripts and the start call.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static Object Instantiate(Object original)
        {
            var source = (GameObject)original;
            var copy = new GameObject(source.name) { layer = source.layer };
            copy.transform.position = source.transform.position;
            copy.transform.rotation = source.transform.rotation;
            foreach (var part in source.components.Where(c => !(c is Transform)))
            {
                var clone = (Component)part.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour script) script.started = false;
                copy.components.Add(clone);
            }
            Engine.Add(copy);
            Engine.made.Add(copy);
            return copy;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var copy = (GameObject)Instantiate(original);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        // Takes effect at the end of the frame in which `seconds` of game time have passed.
        public static void Destroy(Object obj, float seconds = 0)
        {
            var target = (GameObject)obj;
            double due = Time.time + seconds;
            if (!Engine.doomed.TryGetValue(target, out var earlier) || due < earlier) Engine.doomed[target] = due;
        }
    }

    public class GameObject : Object
    {
        public int layer;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
        }

        public Transform transform => (Transform)components[0];

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var part = new T { gameObject = this };
            components.Add(part);
            return part;
        }

        // Calls the method of that name on each script of this object, as Unity delivers
        // OnTriggerEnter2D.
        public void SendMessage(string methodName, object value)
        {
            foreach (var script in components.OfType<MonoBehaviour>().ToArray())
                script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.Invoke(script, new[] { value });
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        // What a player would see or hear, written only for objects in the live scene.
        internal void Say(string what)
        {
            if (Engine.Scene.Contains(gameObject)) Engine.Log.WriteLine(gameObject.name + " " + what);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        // Start and Update are private in the scripts, so Unity finds them by name.
        internal void Call(string methodName)
        {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null)
                ?.Invoke(this, null);
        }
    }

    public class SpriteRenderer : Component
    {
        private bool shown = true;
        private Color tint = Color.white;

        public bool enabled
        {
            get => shown;
            set { if (value != shown) Say(value ? "shown" : "hidden"); shown = value; }
        }

        public Color color
        {
            get => tint;
            set { if (!value.Equals(tint)) Say("tinted " + value); tint = value; }
        }
    }

    public class AudioSource : Component
    {
        public bool isPlaying;

        public void Play()
        {
            Say("plays");
            isPlaying = true;
        }

        public void Stop()
        {
            if (isPlaying) Say("stops");
            isPlaying = false;
        }
    }

    public class Collider2D : Component { }

    public class CharacterController : Component { }
}
