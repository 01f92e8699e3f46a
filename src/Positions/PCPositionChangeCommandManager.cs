/*
 * A ScriptableObject subclass that adds nothing to its base.
 */
using UnityEngine;

namespace PC.Positions
{
    public class PCPositionChangeCommandManager : ScriptableObject
    {
    }
}
