/*
 * Declares a ScriptableObject type with no fields or methods.
 */
using UnityEngine;

namespace PC
{
    public class PCGameStarter : ScriptableObject
    {
    }
}
