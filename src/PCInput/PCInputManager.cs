/*
 * A MonoBehaviour implementing the empty IInputManager interface, with no members of its own.
 */
using UnityEngine;

namespace PC.PCInput
{
    public class PCInputManager : MonoBehaviour, IInputManager
    {
    }
}
