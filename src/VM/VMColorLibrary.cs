/*
 * A ScriptableObject type with no members.
 */
using UnityEngine;

namespace VM
{
    public class VMColorLibrary : ScriptableObject
    {
    }
}
