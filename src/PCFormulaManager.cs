/*
 * A ScriptableObject subclass whose class body is empty.
 */
using UnityEngine;

namespace PC
{
    public class PCFormulaManager : ScriptableObject
    {
    }
}
