/*
 * A plain generic class, constrained to MonoBehaviour types, with no members.
 */
using UnityEngine;

namespace VM
{
    public class VMMonoBehaviourPool<T> where T : MonoBehaviour
    {
    }
}
