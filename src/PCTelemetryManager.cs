/*
 * A ScriptableObject subclass with no members of its own.
 */
using UnityEngine;

namespace PC
{
    public class PCTelemetryManager : ScriptableObject
    {
    }
}
