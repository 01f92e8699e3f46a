/*
 * A ScriptableObject type with no members of its own.
 */
using UnityEngine;

namespace PC.Conditions
{
    public class PCConditionalKeysManager : ScriptableObject
    {
    }
}
