/*
 * An empty ScriptableObject type.
 */
using UnityEngine;

namespace PC.Settings
{
    public class PCSettingsManager : ScriptableObject
    {
    }
}
