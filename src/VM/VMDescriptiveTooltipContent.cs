/*
 * An empty MonoBehaviour subclass.
 */
using UnityEngine;

namespace VM
{
    public class VMDescriptiveTooltipContent : MonoBehaviour
    {
    }
}
