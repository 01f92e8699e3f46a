/*
 * A MonoBehaviour subclass with no fields or behaviour.
 */
using UnityEngine;

namespace VM
{
    public class VMFixedTooltipController : MonoBehaviour
    {
    }
}
