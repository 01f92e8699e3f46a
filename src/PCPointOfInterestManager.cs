/*
 * A ScriptableObject subclass with an empty body.
 */
using UnityEngine;

namespace PC
{
    public class PCPointOfInterestManager : ScriptableObject
    {
    }
}
