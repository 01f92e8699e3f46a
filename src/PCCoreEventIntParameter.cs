/*
 * An empty ScriptableObject; the program adds one named instance to the core events list.
 */
using UnityEngine;

namespace PC
{
    public class PCCoreEventIntParameter : ScriptableObject
    {
    }
}
