/*
 * Binds the scene's main camera, light and fog-of-war object into its container under the id
 * "GraphicSettings", and clears those references when destroyed.
 */
using PC.WorldView;
using Zenject;
using UnityEngine;

namespace PC.Installers
{
    /// <summary>
    /// In most cases installs settled from game scene instances.
    /// </summary>
    public class PCTerrainInstaller : MonoInstaller
    {
        [SerializeField]
        private Camera MainCamera;

        [SerializeField]
        private Light Light;

        [SerializeField]
        private GameObject FogOfWar;

        public override void InstallBindings()
        {
            // GraphicSettings
            Container.Bind<Camera>().WithId("GraphicSettings").FromInstance(MainCamera);
            // All three share one id and are told apart by contract type, so a consumer must
            // request that type together with the same id.
            Container.Bind<Light>().WithId("GraphicSettings").FromInstance(Light);
            Container.Bind<GameObject>().WithId("GraphicSettings").FromInstance(FogOfWar);
        }

        private void OnDestroy()
        {
            MainCamera = null;
            Light = null;
            FogOfWar = null;
        }
    }
}
