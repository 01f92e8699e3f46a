/*
 * An empty MonoBehaviour; the program queries project for it before and after scenes unload.
 */
using UnityEngine;

namespace PC.TerrainGrid
{
    public class PCTerrainGridController : MonoBehaviour
    {
    }
}
