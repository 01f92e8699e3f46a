/*
 * A MonoBehaviour subclass whose body is empty.
 */
using UnityEngine;

namespace PC.UI
{
    public class PCUIBottomLeftToolbar : MonoBehaviour
    {
    }
}
