/*
 * A memberless interface, implemented by the input MonoBehaviour.
 */
namespace PC.PCInput
{
    public interface IInputManager
    {
    }
}
