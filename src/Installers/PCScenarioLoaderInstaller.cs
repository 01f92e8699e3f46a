/*
 * Installs a reduced form of the main menu bindings. Of eight serialized references, seven go
 * through QueueInstance, while the game manager is bound directly and only if its type is not yet
 * bound. The same scriptable-object and MonoBehaviour factories as the main menu installer are
 * also registered.
 */
using System;
using PC.LevelGenerator;
using PC.Scenarios;
using VM;
using Zenject;
using UnityEngine;

namespace PC.Installers
{
    // Contains only part of features of regular PCMainMenuInstaller.
    [CreateAssetMenu(fileName = "PCScenarioLoaderInstaller", menuName = "PC/Installers/ScenarioLoaderInstaller")]
    public class PCScenarioLoaderInstaller : VMObservableScriptableObjectInstaller<PCMainMenuInstaller>
    {
        /// <summary>
        /// Read right after VMGenericFactory is bound below; the lazy resolve depends on that
        /// binding existing first.
        /// </summary>
        [Inject]
        private LazyInject<VMSerializableScriptableObject.VMGenericFactory> GenericFactory;

        [SerializeField]
        private PCLoadingScreenManager LoadingScreenManager;

        [SerializeField]
        private VMSaveLoadSettings SaveLoadSettings;

        [SerializeField]
        private PCScenarioManager ScenarioManager;

        [SerializeField]
        private PCLevelGeneratorManager LevelGeneratorManager;

        [SerializeField]
        private PCGameManager GameManager;

        [SerializeField]
        private PCGameStarter GameStarter;

        [SerializeField]
        private PCCoroutineManager CoroutineManager;

        [SerializeField]
        private PCTelemetryManager TelemetryManager;

        public override void InstallBindings()
        {
            QueueInstance<PCLoadingScreenManager>(LoadingScreenManager);
            LoadingScreenManager.TryReset();
            QueueInstance<VMSaveLoadSettings>(SaveLoadSettings);
            QueueInstance<PCTelemetryManager>(TelemetryManager);

            QueueInstance<PCScenarioManager>(ScenarioManager);
            QueueInstance<PCLevelGeneratorManager>(LevelGeneratorManager);
            QueueInstance<PCGameStarter>(GameStarter);
            QueueInstance<PCCoroutineManager>(CoroutineManager);

            // Bound directly rather than queued, and IfNotBound keeps any PCGameManager binding
            // the container already has.
            Container.BindInstance(GameManager).IfNotBound();

            // Same order as the main menu installer: bind the factory, read the lazy field, then
            // hand it to the static setter.
            Container.BindFactory<Type, bool, Type, object, VMSerializableScriptableObject, VMSerializableScriptableObject.VMGenericFactory>().FromMethod(CreateScriptableObject);
            VMSerializableScriptableObject.SetGenericFactory(GenericFactory.Value);

            Container.BindFactory<MonoBehaviour, GenericMonoFactory>();
        }
    }
}
