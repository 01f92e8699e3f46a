/*
 * A ScriptableObject type with no members, adding nothing to its base class.
 */
using UnityEngine;

namespace PC.Buildings
{
    public class PCBuildingDerelictModulesDataManager : ScriptableObject
    {
    }
}
