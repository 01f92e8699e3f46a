/*
 * Declares an empty ScriptableObject type that adds nothing to its base.
 */
using UnityEngine;

namespace PC.Buildings
{
    public class PCBuildingModesManager : ScriptableObject
    {
    }
}
