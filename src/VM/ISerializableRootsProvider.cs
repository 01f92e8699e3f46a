/*
 * A memberless interface, carried by the game manager and passed to the pooling manager's
 * SetupInstance.
 */
namespace VM
{
    public interface ISerializableRootsProvider
    {
    }
}
