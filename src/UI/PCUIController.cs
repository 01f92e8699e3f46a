/*
 * A MonoBehaviour implementing the memberless IUIController interface, without members of its own.
 */
using UnityEngine;

namespace PC.UI
{
    public class PCUIController : MonoBehaviour, IUIController
    {
    }
}
