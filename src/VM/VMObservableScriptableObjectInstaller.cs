/*
 * A base for ScriptableObject installers with helpers that register existing instances and create
 * injected ScriptableObjects. QueueInstance binds an instance and defers its injection. The
 * CreateScriptableObject overloads build objects through ScriptableObject.CreateInstance and
 * inject them immediately. The static VMSetRoot exists once per closed generic type, not once
 * overall.
 */
using System;
using UnityEngine;
using Zenject;

namespace VM
{
    public abstract class VMObservableScriptableObjectInstaller<T> : ScriptableObjectInstaller<T>
    {
        public static Action<ISerializableRootsProvider> VMSetRoot;

        protected void QueueInstance<TInstance>(TInstance instance)
        {
            // IfNotBound skips the binding when the type already has one, so a second instance of
            // the same type stays unbound. It is still queued, and injection happens when the
            // queue is flushed, not here.
            Container.BindInstance(instance).IfNotBound();
            Container.QueueForInject(instance);
        }

        protected void QueueInstance<TInstance, TInterface>(TInstance instance)
            where TInstance : TInterface
        {
            QueueInstance(instance);
            // The interface binding has no IfNotBound, so two calls for one interface leave two
            // bindings, and a single resolve of that interface then matches more than one.
            BindInterfaceToInstance<TInstance, TInterface>(instance);
        }

        protected void BindInterfaceToInstance<TInstance, TInterface>(TInstance instance)
            where TInstance : TInterface
        {
            Container.BindInstance<TInterface>(instance);
        }

        protected TObject CreateScriptableObject<TObject>(DiContainer container)
            where TObject : ScriptableObject
        {
            var scriptableObject = ScriptableObject.CreateInstance<TObject>();
            container.Inject(scriptableObject);
            return scriptableObject;
        }

        protected TObject CreateScriptableObject<TObject>(DiContainer container, Type type, bool inject, Type argumentType, object argument)
            where TObject : ScriptableObject
        {
            // The type must derive from TObject or the cast throws InvalidCastException. When
            // inject is false, the object is returned without any injection.
            var scriptableObject = (TObject)ScriptableObject.CreateInstance(type);
            if (inject)
            {
                container.InjectExplicit(scriptableObject, argumentType, argument);
            }

            return scriptableObject;
        }

        protected VMSerializableScriptableObject CreateScriptableObject(DiContainer container, Type type, bool inject, Type argumentType, object argument)
        {
            // Fixes TObject to VMSerializableScriptableObject, matching VMGenericFactory's (Type,
            // bool, Type, object) parameters.
            return CreateScriptableObject<VMSerializableScriptableObject>(container, type, inject, argumentType, argument);
        }
    }
}
