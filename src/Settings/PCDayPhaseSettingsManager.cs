/*
 * A ScriptableObject subclass without fields, properties or methods.
 */
using UnityEngine;

namespace PC.Settings
{
    public class PCDayPhaseSettingsManager : ScriptableObject
    {
    }
}
