// Stand-in for Unity's Object: names, the destroyed-is-null test, finding, copying and destroying.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        private bool destroyed;

        public string name { get; set; }

        public static bool operator ==(Object a, Object b)
        {
            var aIsNull = ReferenceEquals(a, null) || a.destroyed;
            var bIsNull = ReferenceEquals(b, null) || b.destroyed;
            return aIsNull ? bIsNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static T[] FindObjectsOfType<T>()
        {
            var found = new List<T>();
            for (var i = 0; i < SceneManager.sceneCount; i++)
            {
                foreach (var root in SceneManager.GetSceneAt(i).GetRootGameObjects())
                {
                    found.AddRange(root.GetComponentsInChildren<T>());
                }
            }

            return found.ToArray();
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            // Unlike Unity, only the original's own game object is copied, without its children,
            // and each component only by a shallow member copy. A GameObject or ScriptableObject
            // original fails here, while Unity copies those too.
            var component = original as Component;
            var copy = new GameObject(component.gameObject.name + "(Clone)");
            Object result = null;
            foreach (var source in component.gameObject.Components.Where(c => !(c is Transform)))
            {
                var copied = copy.Attach((Component)source.MemberwiseClone());
                if (ReferenceEquals(source, component))
                {
                    result = copied;
                }
            }

            return (T)result;
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            var copy = Instantiate(original);
            (copy as Component).transform.SetParent(parent);
            return copy;
        }

        public static void Destroy(Object obj)
        {
            if (obj.destroyed)
            {
                return;
            }

            // Destruction takes effect at once here, while Unity's Destroy waits until the end of
            // the frame.
            obj.destroyed = true;
            if (obj is GameObject gameObject)
            {
                foreach (var component in gameObject.Components.ToList())
                {
                    Destroy(component);
                }

                foreach (var child in gameObject.transform.Children.ToList())
                {
                    Destroy(child.gameObject);
                }

                return;
            }

            for (var type = obj.GetType(); type != null; type = type.BaseType)
            {
                var onDestroy = type.GetMethod("OnDestroy", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (onDestroy != null)
                {
                    onDestroy.Invoke(obj, null);
                    return;
                }
            }
        }
    }
}
