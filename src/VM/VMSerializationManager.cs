/*
 * Declares an empty asset class that adds no members of its own.
 */
using UnityEngine;

namespace VM
{
    public class VMSerializationManager : ScriptableObject
    {
    }
}
