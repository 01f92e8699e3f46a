/*
 * A ScriptableObject subclass with nothing declared beyond its base.
 */
using UnityEngine;

namespace PC.Citizens
{
    public class PCCitizenTribePresetDetailsManager : ScriptableObject
    {
    }
}
