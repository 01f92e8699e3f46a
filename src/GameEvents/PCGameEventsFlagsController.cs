/*
 * A ScriptableObject subclass with an empty class body.
 */
using UnityEngine;

namespace PC.GameEvents
{
    public class PCGameEventsFlagsController : ScriptableObject
    {
    }
}
