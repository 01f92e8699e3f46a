/*
 * A MonoBehaviour subclass declaring no fields or methods.
 */
using UnityEngine;

namespace PC.TerrainGrid
{
    public class PCTerrainGridSelectionController : MonoBehaviour
    {
    }
}
