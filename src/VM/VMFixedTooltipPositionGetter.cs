/*
 * A ScriptableObject subclass declaring no members.
 */
using UnityEngine;

namespace VM
{
    public class VMFixedTooltipPositionGetter : ScriptableObject
    {
    }
}
