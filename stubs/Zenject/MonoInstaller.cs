// Stand-in for Zenject's MonoInstaller: a scene component that installs bindings into its container.
using UnityEngine;

namespace Zenject
{
    public abstract class MonoInstaller : MonoBehaviour
    {
        [Inject] protected DiContainer Container;

        public abstract void InstallBindings();
    }
}
