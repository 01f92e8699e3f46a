/*
 * A ScriptableObject subclass with no fields, properties or methods.
 */
using UnityEngine;

namespace PC.Logistics
{
    public class PCLogisticManager : ScriptableObject
    {
    }
}
