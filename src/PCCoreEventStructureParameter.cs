/*
 * A ScriptableObject type whose body declares nothing.
 */
using UnityEngine;

namespace PC
{
    public class PCCoreEventStructureParameter : ScriptableObject
    {
    }
}
