/*
 * A MonoBehaviour with no members declared.
 */
using UnityEngine;

namespace PC.TerrainGrid
{
    public class PCPathFinding : MonoBehaviour
    {
    }
}
