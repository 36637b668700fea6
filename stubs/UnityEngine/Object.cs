// A stand-in for the Unity engine, not the engine itself: objects, components and behaviours, with
// only the members that the game's scripts, the example and the tests call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Clones the component's GameObject with its components into the active scene and returns
        /// the clone's matching component.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var component = (Component)(Object)original;
            var source = component.gameObject;
            var clone = new GameObject(source.name + "(Clone)") { tag = source.tag };
            clone.SetActive(source.activeSelf);
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            // The first component is the Transform, which the clone already has.
            foreach (var part in source.components.Skip(1))
            {
                clone.components.Add(part.CloneFor(clone));
            }
            return (T)(Object)clone.components[source.components.IndexOf(component)];
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            EngineHost.Track(this);
        }

        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        public GameObject gameObject => this;

        public void SetActive(bool value) => activeSelf = value;

        /// <summary>The active object of that name in the scene, or null.</summary>
        public static GameObject Find(string name) => EngineHost.objects.FirstOrDefault(o => o.activeSelf && o.name == name);

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        internal Component CloneFor(GameObject owner)
        {
            var clone = (Component)MemberwiseClone();
            clone.gameObject = owner;
            return clone;
        }
    }

    public class MonoBehaviour : Component
    {
        /// <summary>Calls the named method after that much scaled time.</summary>
        public void Invoke(string methodName, float time) => EngineHost.Schedule(this, methodName, time);

        /// <summary>Drops this behaviour's pending calls of the named method.</summary>
        public void CancelInvoke(string methodName) => EngineHost.Cancel(this, methodName);
    }
}
