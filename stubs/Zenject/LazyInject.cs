// Stand-in for Zenject's LazyInject: resolves its value on first read.
using System;

namespace Zenject
{
    public class LazyInject<T>
    {
        private readonly Lazy<T> value;

        internal LazyInject(DiContainer container)
        {
            value = new Lazy<T>(container.Resolve<T>);
        }

        public T Value => value.Value;
    }
}
