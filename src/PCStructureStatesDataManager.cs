/*
 * Declares an empty ScriptableObject type.
 */
using UnityEngine;

namespace PC
{
    public class PCStructureStatesDataManager : ScriptableObject
    {
    }
}
