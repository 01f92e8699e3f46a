/*
 * A ScriptableObject base holding two static service slots, a serialization manager and a generic
 * factory. Each is null until its setter runs and is replaced on every call. Being static, they
 * are shared by all subclasses. VMGenericFactory's argument list matches CreateScriptableObject's
 * type, inject, argumentType and argument.
 */
using System;
using UnityEngine;
using Zenject;

namespace VM
{
    public class VMSerializableScriptableObject : ScriptableObject
    {
        public static VMSerializationManager SerializationManager { get; private set; }

        public static VMGenericFactory GenericFactory { get; private set; }

        public static void SetSerializationManager(VMSerializationManager serializationManager)
        {
            SerializationManager = serializationManager;
        }

        public static void SetGenericFactory(VMGenericFactory genericFactory)
        {
            GenericFactory = genericFactory;
        }

        public class VMGenericFactory : PlaceholderFactory<Type, bool, Type, object, VMSerializableScriptableObject>
        {
        }

        public class TrueGenericFactory<T> : PlaceholderFactory<T>
        {
        }
    }
}
