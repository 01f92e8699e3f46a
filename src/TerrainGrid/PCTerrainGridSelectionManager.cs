/*
 * An empty ScriptableObject type with inherited state only.
 */
using UnityEngine;

namespace PC.TerrainGrid
{
    public class PCTerrainGridSelectionManager : ScriptableObject
    {
    }
}
