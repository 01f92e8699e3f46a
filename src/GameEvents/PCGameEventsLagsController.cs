/*
 * Declares a ScriptableObject type that adds no fields or methods.
 */
using UnityEngine;

namespace PC.GameEvents
{
    public class PCGameEventsLagsController : ScriptableObject
    {
    }
}
