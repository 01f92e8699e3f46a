/*
 * An empty ScriptableObject type.
 */
using UnityEngine;

namespace VM
{
    public class VMFixedTooltipData : ScriptableObject
    {
    }
}
