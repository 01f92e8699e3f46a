/*
 * Declares an empty component class that adds no members.
 */
using UnityEngine;

namespace PC.WorldView
{
    public class PCStructureInstanceLazyInitializationController : MonoBehaviour
    {
    }
}
