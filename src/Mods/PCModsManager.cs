/*
 * Declares a ScriptableObject type that introduces no members.
 */
using UnityEngine;

namespace PC.Mods
{
    public class PCModsManager : ScriptableObject
    {
    }
}
