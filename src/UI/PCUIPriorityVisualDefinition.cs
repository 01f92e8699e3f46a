/*
 * An empty ScriptableObject type.
 */
using UnityEngine;

namespace PC.UI
{
    public class PCUIPriorityVisualDefinition : ScriptableObject
    {
    }
}
