/*
 * A ScriptableObject type with an empty body.
 */
using UnityEngine;

namespace PC.UI
{
    public class PCUIBasicIconsVisualDefinition : ScriptableObject
    {
    }
}
