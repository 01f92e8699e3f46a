// Stand-in for Zenject's PlaceholderFactory with one parameter.
namespace Zenject
{
    public class PlaceholderFactory<P1, TValue> : PlaceholderFactoryBase
    {
        public virtual TValue Create(P1 param1)
        {
            return (TValue)Provide(param1);
        }
    }
}
