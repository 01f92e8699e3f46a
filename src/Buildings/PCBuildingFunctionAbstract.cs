/*
 * An abstract ScriptableObject base with no members; FunctionFactory resolves and returns this
 * type.
 */
using UnityEngine;

namespace PC.Buildings
{
    public abstract class PCBuildingFunctionAbstract : ScriptableObject
    {
    }
}
