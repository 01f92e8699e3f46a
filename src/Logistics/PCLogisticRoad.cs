/*
 * A VMSerializableScriptableObject subclass with no members, sharing that base's static service
 * slots.
 */
using VM;

namespace PC.Logistics
{
    public class PCLogisticRoad : VMSerializableScriptableObject
    {
    }
}
