// Stand-in for the I2 Localization plug-in's state asset.
using UnityEngine;

namespace I2.Loc
{
    public class LocalizationManagerState : ScriptableObject
    {
    }
}
