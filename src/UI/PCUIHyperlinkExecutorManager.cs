/*
 * Maps destination-type strings to executor objects in a table that starts empty and is exposed
 * only as a read-only dictionary. Callers cannot add or remove keys through the property.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PC.UI
{
    public class PCUIHyperlinkExecutorManager : ScriptableObject
    {
        [SerializeField] private Dictionary<string, PCUIHyperlinkExecutor> executorByDestinationType =
            new Dictionary<string, PCUIHyperlinkExecutor>();

        public IReadOnlyDictionary<string, PCUIHyperlinkExecutor> ExecutorByDestinationType => executorByDestinationType;
    }
}
