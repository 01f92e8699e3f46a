/*
 * Wraps a list of ScriptableObjects that starts empty and is exposed read-only. The program reads
 * the private field by the string coreEvents, so renaming it breaks that lookup.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PC
{
    public class PCCoreEventsList : ScriptableObject
    {
        [SerializeField] private List<ScriptableObject> coreEvents = new List<ScriptableObject>();

        public IReadOnlyList<ScriptableObject> CoreEvents => coreEvents;
    }
}
