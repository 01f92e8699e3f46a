/*
 * A ScriptableObject type in the global namespace with no members.
 */
using UnityEngine;

public class PCUICommonVisualDefinition : ScriptableObject
{
}
