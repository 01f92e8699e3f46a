// Stand-in for Zenject's PlaceholderFactory with two parameters.
namespace Zenject
{
    public class PlaceholderFactory<P1, P2, TValue> : PlaceholderFactoryBase
    {
        public virtual TValue Create(P1 param1, P2 param2)
        {
            return (TValue)Provide(param1, param2);
        }
    }
}
