/*
 * Subclasses VMSerializableScriptableObject without members, so it shares that base's static
 * slots.
 */
using VM;

namespace PC
{
    public class PCResourceDeposit : VMSerializableScriptableObject
    {
    }
}
