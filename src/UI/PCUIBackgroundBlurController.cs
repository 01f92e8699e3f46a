/*
 * A MonoBehaviour subclass with no fields or behaviour.
 */
using UnityEngine;

namespace PC.UI
{
    public class PCUIBackgroundBlurController : MonoBehaviour
    {
    }
}
