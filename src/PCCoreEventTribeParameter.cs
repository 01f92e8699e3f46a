/*
 * A ScriptableObject subclass without members of its own.
 */
using UnityEngine;

namespace PC
{
    public class PCCoreEventTribeParameter : ScriptableObject
    {
    }
}
