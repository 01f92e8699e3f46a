/*
 * Declares a ScriptableObject type with no members.
 */
using UnityEngine;

namespace PC.Quests
{
    public class PCQuestManager : ScriptableObject
    {
    }
}
