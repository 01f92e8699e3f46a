/*
 * A memberless ScriptableObject implementing the empty IClusterManager interface.
 */
using UnityEngine;

namespace PC.TerrainGrid
{
    public class PCClusterManager : ScriptableObject, IClusterManager
    {
    }
}
