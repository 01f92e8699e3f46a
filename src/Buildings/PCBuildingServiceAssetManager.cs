/*
 * A ScriptableObject type with no members of its own.
 */
using UnityEngine;

namespace PC.Buildings
{
    public class PCBuildingServiceAssetManager : ScriptableObject
    {
    }
}
