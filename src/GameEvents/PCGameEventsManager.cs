/*
 * A ScriptableObject type with no members beyond its base class.
 */
using UnityEngine;

namespace PC.GameEvents
{
    public class PCGameEventsManager : ScriptableObject
    {
    }
}
