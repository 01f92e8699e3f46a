/*
 * Installs the main menu's dependencies into the Zenject container from a ScriptableObject asset.
 * Serialized manager and settings references go to the base class's QueueInstance, the game
 * manager is also passed to BindInterfaceToInstance for IGameManager, and the asset database is
 * bound only if its type has no binding yet. Two factories are then registered; the
 * serializable-object factory is bound and read back through a lazy injection in the same pass, so
 * that binding must come first. The input manager is either taken from the loaded scenes or built
 * from a prefab, and OnDestroy removes every binding from the container.
 */
using System;
using System.Linq;
using Zenject;
using PC.Scenarios;
using PC.LevelGenerator;
using PC.GameEvents;
using PC.Citizens;
using PC.SaveLoad;
using PC.Mods;
using VM;
using TextLinks;
using UnityEngine;

namespace PC.Installers
{
    /// <summary>
    /// Main menu of the game.
    /// </summary>
    [CreateAssetMenu(fileName = "PCMainMenuInstaller", menuName = "PC/Installers/MainMenuInstaller")]
    public class PCMainMenuInstaller : VMObservableScriptableObjectInstaller<PCMainMenuInstaller>
    {
        /// <summary>
        /// Resolved only when Value is read. InstallBindings reads it right after binding
        /// VMGenericFactory, because a read before that binding would find nothing to resolve.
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

        [SerializeField]
        private PCGameEventsManager GameEventsManager;

        [SerializeField]
        private PCCitizenManager CitizenManager;

        [SerializeField]
        private PCCitizenLeadersCommentsManager CitizenLeadersCommentsManager;

        [SerializeField]
        private VMSerializationManager VMSerializationManager;

        [SerializeField]
        private PCSaveSlotsManager SaveSlotsManager;

        [SerializeField]
        private PCModsManager ModsManager;

        [SerializeField]
        private PCDefaults Defaults;

        [SerializeField]
        private PCInput.PCInputManager InputManagerPrefab;

        [SerializeField]
        private Audio.PCMainMenuAudioManager MainMenuAudioManager;

        [SerializeField]
        private PCFPSCounterManager FPSCounterManager;

        [SerializeField]
        private VMFixedTooltipData FixedTooltipData;

        [SerializeField]
        private TextMeshProTextLinkManager TextLinkManager;

        [SerializeField]
        private VMSerializationAssetDatabase AssetDatabase;

        [SerializeField]
        private Settings.PCSettingsManager SettingsManager;

        public override void InstallBindings()
        {
            QueueInstance<PCLoadingScreenManager>(LoadingScreenManager);
            LoadingScreenManager.TryReset();
            QueueInstance<PCModsManager>(ModsManager);
            QueueInstance<VMSaveLoadSettings>(SaveLoadSettings);
            QueueInstance<PCTelemetryManager>(TelemetryManager);

            QueueInstance<PCScenarioManager>(ScenarioManager);
            QueueInstance<PCLevelGeneratorManager>(LevelGeneratorManager);
            QueueInstance<PCGameStarter>(GameStarter);
            QueueInstance<PCGameEventsManager>(GameEventsManager);
            QueueInstance<PCCoroutineManager>(CoroutineManager);
            QueueInstance<PCCitizenLeadersCommentsManager>(CitizenLeadersCommentsManager);
            QueueInstance<VMSerializationManager>(VMSerializationManager);
            QueueInstance<PCSaveSlotsManager>(SaveSlotsManager);
            QueueInstance<PCDefaults>(Defaults);

            QueueInstance<PCCitizenManager>(CitizenManager);
            // GameManager is handed over three times: here with ISerializableRootsProvider as a
            // second type argument, again alone further down, and then to BindInterfaceToInstance
            // for IGameManager.
            QueueInstance<PCGameManager, ISerializableRootsProvider>(GameManager);


            QueueInstance<Audio.PCMainMenuAudioManager>(MainMenuAudioManager);
            QueueInstance<VMFixedTooltipData>(FixedTooltipData);
            QueueInstance<TextMeshProTextLinkManager>(TextLinkManager);

            QueueInstance<PCGameManager>(GameManager);
            QueueInstance<Settings.PCSettingsManager>(SettingsManager);

            BindInterfaceToInstance<PCGameManager, IGameManager>(GameManager);

            // IfNotBound skips this binding when the container already binds
            // VMSerializationAssetDatabase, so an earlier binding of that type is kept.
            Container.BindInstance(AssetDatabase).IfNotBound();

            // Each request to VMGenericFactory runs CreateScriptableObject with two types, a flag
            // and an object. It has to be bound before the next line reads GenericFactory.Value,
            // which resolves it at that moment.
            Container.BindFactory<Type, bool, Type, object, VMSerializableScriptableObject, VMSerializableScriptableObject.VMGenericFactory>().FromMethod(CreateScriptableObject);
            VMSerializableScriptableObject.SetGenericFactory(GenericFactory.Value);

            Container.BindFactory<MonoBehaviour, GenericMonoFactory>();

            BindInputManager();
            QueueInstance<PCFPSCounterManager>(FPSCounterManager);
        }

        // To prevent a bug when the game was started from the editor
        void BindInputManager()
        {
            // FindObjectsOfType returns only active components in loaded scenes, so an inactive
            // input manager is not found and the prefab branch runs.
            var inputManagers = FindObjectsOfType<PCInput.PCInputManager>();

            if (inputManagers.Length > 0)
            {
                // More than one is reported as an error, but the first result is still bound.
                if (inputManagers.Length > 1)
                {
                    Debug.LogError($"There are {inputManagers.Length} components of type {nameof(PCInput.PCInputManager)} in the scene! " +
                        $"This should not be possible.");
                }

                // AsCached gives every IInputManager request the same instance. NonLazy resolves
                // it when the container is built rather than on first use.
                Container
                    .Bind<PCInput.IInputManager>()
                    .To<PCInput.PCInputManager>()
                    .FromInstance(inputManagers[0])
                    .AsCached()
                    .NonLazy();
            }
            else
            {
                // With no instance in the loaded scenes, InputManagerPrefab is instantiated and
                // its PCInputManager component is bound.
                Container
                    .Bind<PCInput.IInputManager>()
                    .To<PCInput.PCInputManager>()
                    .FromComponentInNewPrefab(InputManagerPrefab)
                    .AsCached()
                    .NonLazy();
            }
        }

        /// <summary>
        /// Unity calls this when the installer asset is destroyed, and every binding in Container
        /// is dropped.
        /// </summary>
        private void OnDestroy()
        {
            Container.UnbindAll();
        }
    }
}
