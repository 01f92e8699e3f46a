/*
 * A ScriptableObject type with no fields or methods of its own.
 */
using UnityEngine;

namespace PC
{
    public class PCCoreEventAudioClipsParameter : ScriptableObject
    {
    }
}
