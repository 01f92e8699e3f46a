/*
 * A ScriptableObject subclass with nothing declared beyond its base.
 */
using UnityEngine;

namespace PC
{
    public class PCCoreEventPointOfInterestInstanceParameter : ScriptableObject
    {
    }
}
