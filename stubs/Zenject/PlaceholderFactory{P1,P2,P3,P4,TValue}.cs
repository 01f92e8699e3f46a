// Stand-in for Zenject's PlaceholderFactory with four parameters.
namespace Zenject
{
    public class PlaceholderFactory<P1, P2, P3, P4, TValue> : PlaceholderFactoryBase
    {
        public virtual TValue Create(P1 param1, P2 param2, P3 param3, P4 param4)
        {
            return (TValue)Provide(param1, param2, param3, param4);
        }
    }
}
