/*
 * A ScriptableObject subclass with no members, carrying only base ScriptableObject state.
 */
using UnityEngine;

namespace PC.Audio
{
    public class PCMainMenuAudioManager : ScriptableObject
    {
    }
}
