/*
 * A ScriptableObject subclass declaring no fields or methods.
 */
using UnityEngine;

namespace PC
{
    public class PCResourceDepositSpawnersManager : ScriptableObject
    {
    }
}
