/*
 * A ScriptableObject with no members, used as the value type of the executor table.
 */
using UnityEngine;

namespace PC.UI
{
    public class PCUIHyperlinkExecutor : ScriptableObject
    {
    }
}
