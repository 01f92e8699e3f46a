// Stand-in for the Unity editor's serialized references: assigns what a configured asset or scene holds.
using System;
using System.Reflection;

namespace UnityEngine
{
    public static class SerializedReferences
    {
        private const BindingFlags Fields = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// Unity fills serialized fields with what was set in the editor; here each one gets a new
        /// object named after its field.
        /// </summary>
        public static void AssignAll(Object owner)
        {
            foreach (var field in owner.GetType().GetFields(Fields))
            {
                if (field.IsDefined(typeof(SerializeField)) && typeof(Object).IsAssignableFrom(field.FieldType))
                {
                    var made = Make(field.FieldType, field.Name, owner);
                    field.SetValue(owner, made);
                    AssignAll(made);
                }
            }
        }

        public static T Read<T>(Object owner, string fieldName)
        {
            return (T)owner.GetType().GetField(fieldName, Fields).GetValue(owner);
        }

        private static Object Make(Type type, string name, Object owner)
        {
            if (typeof(ScriptableObject).IsAssignableFrom(type))
            {
                var asset = ScriptableObject.CreateInstance(type);
                asset.name = name;
                return asset;
            }

            var gameObject = new GameObject(name);
            if (owner is Component component)
            {
                gameObject.transform.SetParent(component.transform);
            }

            return type == typeof(GameObject) ? gameObject : gameObject.AddComponent(type);
        }
    }
}
