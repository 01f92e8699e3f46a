// Stand-in for Unity's GameObject: a named holder of components, placed by its transform.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> Components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public Transform transform { get; }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            return Attach((Component)Activator.CreateInstance(type, true));
        }

        public T[] GetComponentsInChildren<T>()
        {
            return Components.Where(c => c != null).OfType<T>()
                .Concat(transform.Children.SelectMany(child => child.gameObject.GetComponentsInChildren<T>()))
                .ToArray();
        }

        internal Component Attach(Component component)
        {
            component.gameObject = this;
            // Each component keeps a copy of the name taken when it is attached, while in Unity a
            // component's name is its game object's name.
            component.name = name;
            Components.Add(component);
            return component;
        }
    }
}
