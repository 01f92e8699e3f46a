/*
 * An empty MonoBehaviour subclass.
 */
using UnityEngine;

namespace PC.TerrainGrid
{
    public class PCDepositGroupSelectionController : MonoBehaviour
    {
    }
}
