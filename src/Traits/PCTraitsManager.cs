/*
 * A memberless ScriptableObject implementing the empty ITraitsManager interface.
 */
using UnityEngine;

namespace PC.Traits
{
    public class PCTraitsManager : ScriptableObject, ITraitsManager
    {
    }
}
