/*
 * A ScriptableObject type with no members of its own.
 */
using UnityEngine;

namespace VM
{
    public class VMSaveLoadSettings : ScriptableObject
    {
    }
}
