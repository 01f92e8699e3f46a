/*
 * An empty MonoBehaviour subclass.
 */
using UnityEngine;

namespace PC.UI
{
    public class PCUIGamepadCursor : MonoBehaviour
    {
    }
}
