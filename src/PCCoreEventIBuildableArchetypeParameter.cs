/*
 * Declares a ScriptableObject subclass that adds no members.
 */
using UnityEngine;

namespace PC
{
    public class PCCoreEventIBuildableArchetypeParameter : ScriptableObject
    {
    }
}
