// Stand-in for Zenject's binding syntax: sets up one binding step by step.
using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Zenject
{
    public class Binder<T>
    {
        private readonly Binding binding;

        internal Binder(Binding binding)
        {
            this.binding = binding;
        }

        public Binder<T> WithId(object id)
        {
            binding.Id = id;
            return this;
        }

        public Binder<TConcrete> To<TConcrete>() where TConcrete : T
        {
            binding.ConcreteType = typeof(TConcrete);
            return new Binder<TConcrete>(binding);
        }

        public Binder<T> FromInstance(T instance)
        {
            binding.Provider = type => instance;
            return this;
        }

        public Binder<T> FromMethod(Func<DiContainer, T> method)
        {
            binding.Provider = type => method(binding.Container);
            return this;
        }

        public Binder<T> FromNew()
        {
            return this;
        }

        public Binder<T> FromComponentInNewPrefab(Object prefab)
        {
            binding.Provider = type => binding.Container.Injected(Object.Instantiate(prefab));
            return this;
        }

        public Binder<T> FromNewComponentOnNewGameObject()
        {
            binding.Provider = type => binding.Container.Injected(new GameObject(type.Name).AddComponent(binding.ConcreteType));
            return this;
        }

        /// <summary>
        /// Does the same as AsCached here; Zenject's AsSingle also shares one instance across every
        /// binding to the same concrete type.
        /// </summary>
        public Binder<T> AsSingle()
        {
            binding.Cached = true;
            return this;
        }

        public Binder<T> AsCached()
        {
            binding.Cached = true;
            return this;
        }

        public Binder<T> AsTransient()
        {
            binding.Cached = false;
            return this;
        }

        public Binder<T> NonLazy()
        {
            binding.NonLazy = true;
            return this;
        }

        public void IfNotBound()
        {
            binding.Container.DropIfBoundBefore(binding);
        }
    }
}
