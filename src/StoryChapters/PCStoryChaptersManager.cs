/*
 * A ScriptableObject subclass that introduces no members.
 */
using UnityEngine;

namespace PC.StoryChapters
{
    public class PCStoryChaptersManager : ScriptableObject
    {
    }
}
