/*
 * A MonoBehaviour type that adds no fields or behaviour.
 */
using UnityEngine;

namespace PC.TerrainGrid
{
    public class PCClusterDivideSelectionController : MonoBehaviour
    {
    }
}
