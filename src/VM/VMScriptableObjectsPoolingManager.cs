/*
 * SetupInstance publishes the calling object as the static Instance and stores its roots provider.
 * Instance is null until the first call, and any later call from another object replaces both
 * values.
 */
using UnityEngine;

namespace VM
{
    public class VMScriptableObjectsPoolingManager : ScriptableObject
    {
        public static VMScriptableObjectsPoolingManager Instance { get; private set; }

        public ISerializableRootsProvider RootsProvider { get; private set; }

        public void SetupInstance(ISerializableRootsProvider rootsProvider)
        {
            Instance = this;
            RootsProvider = rootsProvider;
        }
    }
}
