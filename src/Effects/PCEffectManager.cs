/*
 * Holds a two-level, string-keyed table of ScriptableObjects that starts empty. Readers get a
 * read-only outer view, but the inner dictionaries remain mutable.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PC.Effects
{
    public class PCEffectManager : ScriptableObject
    {
        [SerializeField] private Dictionary<string, Dictionary<string, ScriptableObject>> effects =
            new Dictionary<string, Dictionary<string, ScriptableObject>>();

        public IReadOnlyDictionary<string, Dictionary<string, ScriptableObject>> ReadOnlyEffects => effects;
    }
}
