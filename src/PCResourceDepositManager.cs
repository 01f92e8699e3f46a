/*
 * An empty ScriptableObject type with inherited state only.
 */
using UnityEngine;

namespace PC
{
    public class PCResourceDepositManager : ScriptableObject
    {
    }
}
