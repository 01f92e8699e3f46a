/*
 * A ScriptableObject type with no members of its own.
 */
using UnityEngine;

namespace PC.TerrainGrid
{
    public class PCTerrainGridManager : ScriptableObject
    {
    }
}
