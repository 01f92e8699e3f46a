/*
 * A ScriptableObject type with nothing declared of its own.
 */
using UnityEngine;

namespace PC.TechTree
{
    public class PCTechTreeManager : ScriptableObject
    {
    }
}
