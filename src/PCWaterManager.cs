/*
 * An empty ScriptableObject implementing the memberless IWaterManager interface.
 */
using UnityEngine;

namespace PC
{
    public class PCWaterManager : ScriptableObject, IWaterManager
    {
    }
}
