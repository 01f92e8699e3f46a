// Stand-in for a Zenject binding: how one contract type and id is resolved in a container.
using System;

namespace Zenject
{
    internal class Binding
    {
        private object instance;

        public Binding(DiContainer container, Type contractType)
        {
            Container = container;
            ContractType = contractType;
            ConcreteType = contractType;
            Provider = type => container.Instantiate(ConcreteType.ContainsGenericParameters ? type : ConcreteType);
        }

        public DiContainer Container { get; }

        public Type ContractType { get; }

        public Type ConcreteType { get; set; }

        public object Id { get; set; }

        public Func<Type, object> Provider { get; set; }

        public bool Cached { get; set; }

        public bool NonLazy { get; set; }

        public bool Serves(Type type, object id)
        {
            return Equals(Id, id) && (ContractType == type || ContractType.IsGenericTypeDefinition
                && type.IsGenericType && type.GetGenericTypeDefinition() == ContractType);
        }

        public object Get(Type type)
        {
            if (!Cached)
            {
                return Provider(type);
            }

            return instance ??= Provider(type);
        }
    }
}
