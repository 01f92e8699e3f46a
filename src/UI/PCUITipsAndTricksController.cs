/*
 * A ScriptableObject with no members, despite deriving from ScriptableObject rather than
 * MonoBehaviour.
 */
using UnityEngine;

namespace PC.UI
{
    public class PCUITipsAndTricksController : ScriptableObject
    {
    }
}
