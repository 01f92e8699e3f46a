/*
 * Declares a ScriptableObject type with no members.
 */
using UnityEngine;

namespace PC.Tokens
{
    public class PCTokensManager : ScriptableObject
    {
    }
}
