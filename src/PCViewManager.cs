/*
 * A ScriptableObject type with no members; the program queries project for it.
 */
using UnityEngine;

namespace PC
{
    public class PCViewManager : ScriptableObject
    {
    }
}
