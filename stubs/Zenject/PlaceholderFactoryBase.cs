// Stand-in for the base of Zenject's factories: runs what the factory's binding was given.
using System;

namespace Zenject
{
    public abstract class PlaceholderFactoryBase
    {
        internal Func<object[], object> Provider { get; set; }

        protected object Provide(params object[] arguments)
        {
            return Provider(arguments);
        }
    }
}
