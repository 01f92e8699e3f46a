/*
 * A ScriptableObject type with no members declared.
 */
using UnityEngine;

namespace PC
{
    public class PCFPSCounterManager : ScriptableObject
    {
    }
}
