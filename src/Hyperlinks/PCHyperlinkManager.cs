/*
 * An empty ScriptableObject subclass.
 */
using UnityEngine;

namespace PC.Hyperlinks
{
    public class PCHyperlinkManager : ScriptableObject
    {
    }
}
