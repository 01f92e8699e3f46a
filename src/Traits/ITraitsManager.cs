/*
 * An interface with no members, implemented by the traits ScriptableObject.
 */
namespace PC.Traits
{
    public interface ITraitsManager
    {
    }
}
