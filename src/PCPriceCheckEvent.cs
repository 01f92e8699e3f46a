/*
 * A ScriptableObject type that adds no members.
 */
using UnityEngine;

namespace PC
{
    public class PCPriceCheckEvent : ScriptableObject
    {
    }
}
