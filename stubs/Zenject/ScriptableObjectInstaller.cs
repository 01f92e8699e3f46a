// Stand-in for Zenject's ScriptableObjectInstaller: an asset that installs bindings into its container.
using UnityEngine;

namespace Zenject
{
    public abstract class ScriptableObjectInstaller<TDerived> : ScriptableObject
    {
        [Inject] protected DiContainer Container;

        public abstract void InstallBindings();
    }
}
