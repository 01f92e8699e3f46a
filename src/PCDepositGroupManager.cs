/*
 * An IDepositGroupManager ScriptableObject whose Initialize does no work and returns the same
 * instance.
 */
using UnityEngine;

namespace PC
{
    public class PCDepositGroupManager : ScriptableObject, IDepositGroupManager
    {
        public PCDepositGroupManager Initialize()
        {
            return this;
        }
    }
}
