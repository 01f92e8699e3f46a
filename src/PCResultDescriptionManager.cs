/*
 * A ScriptableObject subclass that introduces no members.
 */
using UnityEngine;

namespace PC
{
    public class PCResultDescriptionManager : ScriptableObject
    {
    }
}
