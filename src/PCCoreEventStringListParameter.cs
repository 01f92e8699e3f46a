/*
 * A ScriptableObject type introducing no fields, properties or methods.
 */
using UnityEngine;

namespace PC
{
    public class PCCoreEventStringListParameter : ScriptableObject
    {
    }
}
