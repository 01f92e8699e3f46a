/*
 * Declares an empty component class with no fields or methods.
 */
using UnityEngine;

namespace VM
{
    public class VMSerializationController : MonoBehaviour
    {
    }
}
