// Stand-in for the text-link plug-in's manager asset.
using UnityEngine;

namespace TextLinks
{
    public class TextMeshProTextLinkManager : ScriptableObject
    {
    }
}
