/*
 * Keeps a two-level, string-keyed table of ScriptableObjects that starts empty and is exposed as a
 * read-only dictionary. Only the outer level is read-only; the inner Dictionary values can still
 * be changed by callers.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PC.Conditions
{
    public class PCConditionManager : ScriptableObject
    {
        [SerializeField] private Dictionary<string, Dictionary<string, ScriptableObject>> conditions =
            new Dictionary<string, Dictionary<string, ScriptableObject>>();

        public IReadOnlyDictionary<string, Dictionary<string, ScriptableObject>> ReadOnlyConditions => conditions;
    }
}
