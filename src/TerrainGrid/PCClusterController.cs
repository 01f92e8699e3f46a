/*
 * A MonoBehaviour subclass with an empty body.
 */
using UnityEngine;

namespace PC.TerrainGrid
{
    public class PCClusterController : MonoBehaviour
    {
    }
}
