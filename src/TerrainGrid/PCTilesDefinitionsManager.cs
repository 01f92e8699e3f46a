/*
 * A ScriptableObject subclass that adds nothing to its base.
 */
using UnityEngine;

namespace PC.TerrainGrid
{
    public class PCTilesDefinitionsManager : ScriptableObject
    {
    }
}
