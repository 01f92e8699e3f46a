// Stand-in for Zenject's factory binding syntax: what a bound factory's Create runs.
using System;
using System.Linq;

namespace Zenject
{
    public class FactoryBinder<TMethod> where TMethod : Delegate
    {
        private readonly DiContainer container;
        private readonly Type contractType;

        internal FactoryBinder(DiContainer container, Type contractType)
        {
            this.container = container;
            this.contractType = contractType;
            FromNew();
        }

        internal Func<object[], object> Provider { get; private set; }

        public void FromMethod(TMethod method)
        {
            Provider = arguments => method.DynamicInvoke(arguments.Prepend(container).ToArray());
        }

        /// <summary>
        /// Ignores the arguments given to Create, whereas Zenject's FromNew passes them on to the
        /// new object's injection.
        /// </summary>
        public void FromNew()
        {
            Provider = arguments => container.Instantiate(contractType);
        }

        public void FromFactory<TSubFactory>() where TSubFactory : PlaceholderFactoryBase
        {
            var subFactory = new Lazy<object>(() => container.Instantiate(typeof(TSubFactory)));
            Provider = arguments => typeof(TSubFactory).GetMethod("Create").Invoke(subFactory.Value, arguments);
        }
    }
}
