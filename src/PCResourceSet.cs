/*
 * A plain class, not a ScriptableObject, with a nested Zenject placeholder factory producing it.
 */
using Zenject;

namespace PC
{
    public class PCResourceSet
    {
        public class Factory : PlaceholderFactory<PCResourceSet>
        {
        }
    }
}
