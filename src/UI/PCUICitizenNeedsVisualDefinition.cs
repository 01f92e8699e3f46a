/*
 * An empty ScriptableObject subclass.
 */
using UnityEngine;

namespace PC.UI
{
    public class PCUICitizenNeedsVisualDefinition : ScriptableObject
    {
    }
}
