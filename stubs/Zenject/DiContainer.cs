// Stand-in for Zenject's DiContainer: binds, resolves and injects, falling back on its parent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Zenject
{
    public class DiContainer
    {
        private readonly DiContainer parent;
        private readonly List<Binding> bindings = new List<Binding>();
        private readonly List<object> queued = new List<object>();
        private bool rootsResolved;

        public DiContainer()
        {
        }

        public DiContainer(DiContainer parent)
        {
            this.parent = parent;
        }

        public Binder<T> Bind<T>()
        {
            return new Binder<T>(Add(typeof(T)));
        }

        public Binder<object> Bind(Type type)
        {
            return new Binder<object>(Add(type));
        }

        public Binder<T> BindInstance<T>(T instance)
        {
            return Bind<T>().FromInstance(instance);
        }

        public FactoryBinder<Func<DiContainer, TContract>> BindFactory<TContract, TFactory>()
            where TFactory : PlaceholderFactoryBase
        {
            return AddFactory<Func<DiContainer, TContract>, TFactory>(typeof(TContract));
        }

        public FactoryBinder<Func<DiContainer, P1, TContract>> BindFactory<P1, TContract, TFactory>()
            where TFactory : PlaceholderFactoryBase
        {
            return AddFactory<Func<DiContainer, P1, TContract>, TFactory>(typeof(TContract));
        }

        public FactoryBinder<Func<DiContainer, P1, P2, TContract>> BindFactory<P1, P2, TContract, TFactory>()
            where TFactory : PlaceholderFactoryBase
        {
            return AddFactory<Func<DiContainer, P1, P2, TContract>, TFactory>(typeof(TContract));
        }

        public FactoryBinder<Func<DiContainer, P1, P2, P3, P4, TContract>> BindFactory<P1, P2, P3, P4, TContract, TFactory>()
            where TFactory : PlaceholderFactoryBase
        {
            return AddFactory<Func<DiContainer, P1, P2, P3, P4, TContract>, TFactory>(typeof(TContract));
        }

        public T Resolve<T>()
        {
            return ResolveId<T>(null);
        }

        public T ResolveId<T>(object id)
        {
            return (T)Resolve(typeof(T), id);
        }

        public void Inject(object target)
        {
            InjectExplicit(target, null, null);
        }

        /// <summary>
        /// Fills only fields marked Inject, in the type and its bases; Zenject also injects marked
        /// properties, methods and constructors.
        /// </summary>
        public void InjectExplicit(object target, Type argumentType, object argument)
        {
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.IsDefined(typeof(InjectAttribute)))
                    {
                        field.SetValue(target, ValueFor(field.FieldType, argumentType, argument));
                    }
                }
            }
        }

        public void QueueForInject(object target)
        {
            if (rootsResolved)
            {
                Inject(target);
            }
            else if (!queued.Contains(target))
            {
                queued.Add(target);
            }
        }

        public void ResolveRoots()
        {
            while (queued.Count > 0)
            {
                var target = queued[0];
                queued.RemoveAt(0);
                Inject(target);
            }

            rootsResolved = true;
            foreach (var binding in bindings.Where(b => b.NonLazy).ToList())
            {
                binding.Get(binding.ContractType);
            }
        }

        public void Unbind<T>()
        {
            bindings.RemoveAll(b => b.ContractType == typeof(T) && b.Id == null);
        }

        public void UnbindAll()
        {
            bindings.Clear();
        }

        public T InstantiateComponentOnNewGameObject<T>(string name) where T : Component
        {
            return Injected(new GameObject(name).AddComponent<T>());
        }

        /// <summary>
        /// Only the returned component is injected, while Zenject injects every component of the
        /// new copy and of its children.
        /// </summary>
        public T InstantiatePrefabForComponent<T>(Object prefab, Transform parent) where T : Component
        {
            return (T)Injected(Object.Instantiate(prefab, parent));
        }

        /// <summary>
        /// Needs a parameterless constructor, public or not, and fills fields only afterwards;
        /// Zenject instead passes resolved arguments to the constructor.
        /// </summary>
        internal object Instantiate(Type type)
        {
            return Injected(Activator.CreateInstance(type, true));
        }

        internal T Injected<T>(T target)
        {
            Inject(target);
            return target;
        }

        internal void DropIfBoundBefore(Binding binding)
        {
            if (bindings.Any(b => b != binding && b.ContractType == binding.ContractType && Equals(b.Id, binding.Id)))
            {
                bindings.Remove(binding);
            }
        }

        private Binding Add(Type contractType)
        {
            var binding = new Binding(this, contractType);
            bindings.Add(binding);
            return binding;
        }

        private FactoryBinder<TMethod> AddFactory<TMethod, TFactory>(Type contractType)
            where TMethod : Delegate
            where TFactory : PlaceholderFactoryBase
        {
            var factoryBinder = new FactoryBinder<TMethod>(this, contractType);
            Bind<TFactory>().FromMethod(container =>
            {
                var factory = (TFactory)Instantiate(typeof(TFactory));
                factory.Provider = arguments => factoryBinder.Provider(arguments);
                return factory;
            }).AsSingle();
            return factoryBinder;
        }

        private object Resolve(Type type, object id)
        {
            var found = bindings.Where(b => b.Serves(type, id)).ToList();
            if (found.Count == 0)
            {
                // Zenject reports a failed resolve with its own ZenjectException; this throws
                // InvalidOperationException, which the tests expect.
                return parent != null ? parent.Resolve(type, id) : throw new InvalidOperationException($"Unable to resolve {type.Name} with id {id}.");
            }

            if (found.Count > 1)
            {
                throw new InvalidOperationException($"Found {found.Count} bindings of {type.Name} with id {id}.");
            }

            var instance = found[0].Get(type);
            if (queued.Remove(instance))
            {
                Inject(instance);
            }

            return instance;
        }

        private object ValueFor(Type fieldType, Type argumentType, object argument)
        {
            if (fieldType == argumentType)
            {
                return argument;
            }

            if (fieldType == typeof(DiContainer))
            {
                return this;
            }

            if (fieldType.IsGenericType && fieldType.GetGenericTypeDefinition() == typeof(LazyInject<>))
            {
                return Activator.CreateInstance(fieldType, BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { this }, null);
            }

            return Resolve(fieldType, null);
        }
    }
}
