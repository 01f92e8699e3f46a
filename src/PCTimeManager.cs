/*
 * A memberless ScriptableObject that implements the empty ITimeManager interface.
 */
using UnityEngine;

namespace PC
{
    public class PCTimeManager : ScriptableObject, ITimeManager
    {
    }
}
