// Stand-in for Zenject's PlaceholderFactory with no parameter.
namespace Zenject
{
    public class PlaceholderFactory<TValue> : PlaceholderFactoryBase
    {
        public virtual TValue Create()
        {
            return (TValue)Provide();
        }
    }
}
