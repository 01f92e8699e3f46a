/*
 * A MonoBehaviour subclass whose class body is empty.
 */
using UnityEngine;

namespace PC.TerrainGrid
{
    public class PCTerrainGridFogOfWarController : MonoBehaviour
    {
    }
}
