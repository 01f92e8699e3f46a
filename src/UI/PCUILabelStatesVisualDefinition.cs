/*
 * A ScriptableObject type whose body is empty.
 */
using UnityEngine;

namespace PC.UI
{
    public class PCUILabelStatesVisualDefinition : ScriptableObject
    {
    }
}
