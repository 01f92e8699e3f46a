/*
 * A ScriptableObject type with no members declared.
 */
using UnityEngine;

namespace PC.UI
{
    public class PCUICitizenIconsVisualDefinition : ScriptableObject
    {
    }
}
