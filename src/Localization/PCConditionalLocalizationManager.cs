/*
 * An empty ScriptableObject type adding nothing to its base.
 */
using UnityEngine;

namespace PC.Localization
{
    public class PCConditionalLocalizationManager : ScriptableObject
    {
    }
}
