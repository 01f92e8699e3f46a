/*
 * An empty ScriptableObject subclass with inherited state only.
 */
using UnityEngine;

namespace PC
{
    public class PCCoreEventStringParameter : ScriptableObject
    {
    }
}
