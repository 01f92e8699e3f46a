/*
 * Registers the game's inspector-assigned manager assets, factories and events with a Zenject
 * container when the installer runs. InstallBindings first sets the static serialization manager,
 * then queues each serialized manager asset through the base class's QueueInstance, some under an
 * interface as well. After that it queues nested conditions, effects and audio modules for
 * injection, binds the input manager, building functions and core events, and registers factories
 * and lazily created managers built through CreateScriptableObject. Order matters: the generic
 * factory binding must exist before GenericFactory.Value is read, and VMSetRoot is raised last.
 * OnDestroy undoes the bindings when the asset is destroyed.
 */
using System;
using PC.Actors;
using PC.Audio;
using PC.Buildings;
using PC.Citizens;
using PC.Citizens.Needs;
using PC.Conditions;
using PC.ContentLock;
using PC.ContentUnit;
using PC.Effects;
using PC.GameEvents;
using PC.Hyperlinks;
using PC.PCInput;
using PC.Laws;
using PC.Localization;
using PC.LevelGenerator;
using PC.Logistics;
using PC.Mods;
using PC.Notifications;
using PC.Onboarding;
using PC.Positions;
using PC.Quests;
using PC.SaveLoad;
using PC.Scenarios;
using PC.Settings;
using PC.StoryChapters;
using PC.TechTree;
using PC.TerrainGrid;
using PC.Tokens;
using PC.Traits;
using PC.UI;
using TextLinks;
using UnityEngine;
using VM;
using Zenject;

namespace PC.Installers
{
    [CreateAssetMenu(fileName = "PCInstaller", menuName = "PC/Installer")]
    public class PCInstaller : VMObservableScriptableObjectInstaller<PCInstaller>
    {
        /// <summary>
        /// LazyInject defers resolution until Value is read. The VMGenericFactory binding is
        /// created inside InstallBindings, so this field can only be read after that binding is
        /// made.
        /// </summary>
        [Inject] private LazyInject<VMSerializableScriptableObject.VMGenericFactory> GenericFactory = null;

        /// <summary>
        /// Every serialized field below is assigned in the inspector. The methods here dereference
        /// several of them directly, so an unassigned ConditionManager, EffectManager,
        /// AudioManager, DepositGroupManager, LoadingScreenManager, CoreEventsList or
        /// ScriptableObjectsPoolingManager throws a NullReferenceException during installation.
        /// </summary>
        [SerializeField] private PCDefaults Defaults;
        [SerializeField] private PCScenarioManager ScenarioManager;
        [SerializeField] private PCLevelGeneratorManager LevelGeneratorManager;
        [SerializeField] private PCTilesDefinitionsManager TilesDefinitionsManager;
        [SerializeField] private PCContentLockManager ContentLockManager;
        [SerializeField] private PCGameManager GameManager;
        [SerializeField] private PCTimeManager TimeManager;
        [SerializeField] private PCResourceManager ResourceManager;
        [SerializeField] private PCBuildingModesManager BuildingModesManager;
        [SerializeField] private PCBuildingManager BuildingManager;
        [SerializeField] private PCActorsManager ActorsManager;
        [SerializeField] private PCStoryChaptersManager StoryChaptersManager;
        [SerializeField] private PCContentUnitManager ContentUnitManager;
        [SerializeField] private PCOnboardingSequenceManager OnboardingSequenceManager;
        [SerializeField] private PCCitizenTribePresetDetailsManager CitizenTribePresetDetailsManager;
        [SerializeField] private PCConditionalKeysManager ConditionalKeysManager;
        [SerializeField] private PCLogisticManager LogisticManager;
        [SerializeField] private PCCitizenManager CitizenManager;
        [SerializeField] private PCClusterManager ClusterManager;
        [SerializeField] private PCCitizenNeedsDataManager NeedsDataManager;
        [SerializeField] private PCBuildingDerelictModulesDataManager DerelictsManager;
        [SerializeField] private PCPointOfInterestManager PointOfInterestManager;
        [SerializeField] private PCNotificationManager NotificationManager;
        [SerializeField] private PCFormulaManager FormulaManager;
        [SerializeField] private PCTokensManager TokensManager;
        [SerializeField] private PCResourceDepositManager ResourceDepositManager;
        [SerializeField] private PCResourceDepositSpawnersManager ResourceDepositSpawnersManager;
        [SerializeField] private PCTerrainGridManager TerrainGridManager;
        [SerializeField] private PCTerrainGridSelectionManager TerrainGridSelectionManager;
        [SerializeField] private PCBuildingServiceAssetManager BuildingServiceAssetManager;
        [SerializeField] private VMSerializationManager SerializationManager;
        [SerializeField] private PCSaveSlotsManager SaveSlotsManager;
        [SerializeField] private PCModsManager ModsManager;
        /// <summary>
        /// Used only when BindInputManager finds no PCInputManager already in the loaded scenes.
        /// </summary>
        [SerializeField] private PCInputManager InputManagerPrefab;
        [SerializeField] private PCWaterManager WaterManager;
        [SerializeField] private PCDayPhaseSettingsManager DayPhaseSettingsManager;
        [SerializeField] private PCDepositGroupManager DepositGroupManager;
        [SerializeField] private PCGameEventsManager GameEventsManager;
        [SerializeField] private PCCitizenLeadersCommentsManager LeadersCommentsManager;
        [SerializeField] private PCTechTreeManager TechTreeManager;
        [SerializeField] private PCTraitsManager TraitsManager;
        [SerializeField] private PCLawManager LawManager;
        [SerializeField] private PCQuestManager QuestManager;
        [SerializeField] private PCHyperlinkManager HyperlinkManager;
        [SerializeField] private PCPriceCheckEvent PriceCheckEvent;
        [SerializeField] private PCStructureStatesDataManager StructureStatesDataManager;
        /// <summary>
        /// Besides being queued, every condition object held inside this manager is queued for
        /// injection by InstallConditions.
        /// </summary>
        [SerializeField] private PCConditionManager ConditionManager;
        /// <summary>
        /// Besides being queued, every effect object held inside this manager is queued for
        /// injection by InstallEffects.
        /// </summary>
        [SerializeField] private PCEffectManager EffectManager;
        [SerializeField] private VMColorLibrary ColorLibrary;
        [SerializeField] private VMSerializationAssetDatabase AssetDatabase;
        [SerializeField] private VMSaveLoadSettings SaveLoadSettings;
        [SerializeField] private PCLoadingScreenManager LoadingScreenManager;
        /// <summary>
        /// Read by BindCoreEvents, which binds each listed event under its concrete event type.
        /// </summary>
        [SerializeField] private PCCoreEventsList CoreEventsList;
        [SerializeField] private PCAudioManager AudioManager;
        [SerializeField] private PCSettingsManager SettingsManager;
        [SerializeField] private PCCoroutineManager CoroutineManager;
        [SerializeField] private TextMeshProTextLinkManager TextLinkManager;
        [SerializeField] private VMFixedTooltipData FixedTooltipData;
        [SerializeField] private PCConditionalLocalizationManager ConditionalLocalizationManager;
        [SerializeField] private I2.Loc.LocalizationManagerState LocalizationManagerState;
        [SerializeField] private PCTelemetryManager TelemetryManager;
        [SerializeField] private PCFPSCounterManager FPSCounterManager;
        [SerializeField] private PCResultDescriptionManager ResultDescriptionManager;
        /// <summary>
        /// Not queued like the other managers; it only receives the game manager through
        /// SetupInstance near the end of InstallBindings.
        /// </summary>
        [SerializeField] private VMScriptableObjectsPoolingManager ScriptableObjectsPoolingManager;

        /// <summary>
        /// Called by Zenject while the context installs. The statements run in sequence, so later
        /// steps can rely on bindings and static setters made by earlier ones.
        /// </summary>
        public override void InstallBindings()
        {
            Debug.Log("InstallBindings()");

            // IfNotBound skips this binding when PCDefaults already has one, so running the
            // installer again does not add a duplicate.
            Container.BindInstance(Defaults).IfNotBound();
            // This static setter makes one serialization manager shared by every
            // VMSerializableScriptableObject. It runs before any factory below can create such an
            // object.
            VMSerializableScriptableObject.SetSerializationManager(SerializationManager);

            QueueInstance(LevelGeneratorManager);
            QueueInstance(ScenarioManager);
            
            // The same GameManager instance is registered under ISerializableRootsProvider here
            // and under IGameManager and ISceneInitializator on the next two lines, so all three
            // interfaces resolve to one object.
            QueueInstance<PCGameManager, ISerializableRootsProvider>(GameManager);
            BindInterfaceToInstance<PCGameManager, IGameManager>(GameManager);
            BindInterfaceToInstance<PCGameManager, ISceneInitializator>(GameManager);
            
            QueueInstance<PCTimeManager, ITimeManager>(TimeManager);
            QueueInstance(ModsManager);

            QueueInstance(ContentLockManager);
            
            QueueInstance(ResourceManager);
            QueueInstance(BuildingModesManager);
            QueueInstance(BuildingManager);
            
            QueueInstance(ActorsManager);

            QueueInstance(StoryChaptersManager);
            QueueInstance(ContentUnitManager);

            QueueInstance(OnboardingSequenceManager);
            QueueInstance(CitizenTribePresetDetailsManager);

            QueueInstance(ConditionalKeysManager);

            QueueInstance(PointOfInterestManager);
            QueueInstance(DerelictsManager);
            
            QueueInstance(LogisticManager);

            QueueInstance(CitizenManager);
            QueueInstance<PCClusterManager, IClusterManager>(ClusterManager);
            QueueInstance(NeedsDataManager);
            QueueInstance(ResourceDepositManager);
            QueueInstance(ResourceDepositSpawnersManager);
            QueueInstance(TilesDefinitionsManager);
            QueueInstance(BuildingServiceAssetManager);
            QueueInstance(TerrainGridManager);
            QueueInstance(TerrainGridSelectionManager);
            QueueInstance(SerializationManager);
            
            QueueInstance<PCNotificationManager, INotificationManager>(NotificationManager);
            QueueInstance(FormulaManager);
            QueueInstance(GameEventsManager);
            QueueInstance(LeadersCommentsManager);
            QueueInstance(TechTreeManager);
            QueueInstance<PCTraitsManager, ITraitsManager>(TraitsManager);
            QueueInstance(LawManager);
            QueueInstance(QuestManager);
            QueueInstance(TokensManager);
            QueueInstance(HyperlinkManager);

            QueueInstance<PCWaterManager, IWaterManager>(WaterManager);
            // Initialize runs now, during installation, and its return value is what gets queued
            // under IDepositGroupManager.
            QueueInstance<PCDepositGroupManager, IDepositGroupManager>(DepositGroupManager.Initialize());
            QueueInstance(PriceCheckEvent);
            QueueInstance(StructureStatesDataManager);

            QueueInstance(ConditionManager);
            QueueInstance(EffectManager);
            QueueInstance(DayPhaseSettingsManager);

            QueueInstance(ColorLibrary);
            QueueInstance(AudioManager);
            QueueInstance(SettingsManager);
            QueueInstance(SaveLoadSettings);
            QueueInstance(LoadingScreenManager);
            // Called right after queuing, so the loading screen is reset each time the bindings
            // are installed.
            LoadingScreenManager.TryReset();
            QueueInstance(CoroutineManager);

            QueueInstance(TextLinkManager);
            QueueInstance(FixedTooltipData);

            QueueInstance(ConditionalLocalizationManager);
            QueueInstance(LocalizationManagerState);
            
            QueueInstance(TelemetryManager);
            
            QueueInstance(SaveSlotsManager);
            QueueInstance(Defaults);

            QueueInstance(ResultDescriptionManager);
            
            // As with Defaults, a database that is already bound is kept rather than bound again.
            Container.BindInstance(AssetDatabase).IfNotBound();

            // These helpers read ConditionManager, EffectManager, AudioManager, InputManagerPrefab
            // and CoreEventsList, which are all set in the inspector.
            InstallConditions();
            InstallEffects();
            InstallMusic();
            BindInputManager();
            InstallBuildingFunctions();

            BindCoreEvents();
            
            QueueInstance(FPSCounterManager);

            // The factory takes four arguments (Type, bool, Type, object) and returns a
            // VMSerializableScriptableObject built by CreateScriptableObject. It must be bound
            // before the next line reads GenericFactory.Value.
            Container.BindFactory<Type, bool, Type, object, VMSerializableScriptableObject, VMSerializableScriptableObject.VMGenericFactory>().FromMethod(CreateScriptableObject<VMSerializableScriptableObject>);
            // Reading Value resolves the lazy field against the binding just made and stores it in
            // a static slot, so code that calls the static factory can only create objects after
            // this line.
            VMSerializableScriptableObject.SetGenericFactory(GenericFactory.Value);

            // Runs after the generic factory is set, so the pool manager is set up once objects
            // can be created through it.
            ScriptableObjectsPoolingManager.SetupInstance(GameManager);

            // Each TrueGenericFactory or Factory binding here builds its type through
            // CreateScriptableObject, so the result is a ScriptableObject instance rather than a
            // plain constructor call.
            Container.BindFactory<PCLogisticRoad, VMSerializableScriptableObject.TrueGenericFactory<PCLogisticRoad>>().FromMethod(CreateScriptableObject<PCLogisticRoad>);
            Container.BindFactory<PCResourceDeposit, VMSerializableScriptableObject.TrueGenericFactory<PCResourceDeposit>>().FromMethod(CreateScriptableObject<PCResourceDeposit>);
            Container.BindFactory<Commands.PCGameStartCommand, PCScriptableObjectWithFactory<Commands.PCGameStartCommand>.Factory>().FromMethod(CreateScriptableObject<Commands.PCGameStartCommand>);
            Container.BindFactory<Commands.PCGameLoadCommand, PCScriptableObjectWithFactory<Commands.PCGameLoadCommand>.Factory>().FromMethod(CreateScriptableObject<Commands.PCGameLoadCommand>);
            Container.BindFactory<Commands.PCGameSaveCommand, PCScriptableObjectWithFactory<Commands.PCGameSaveCommand>.Factory>().FromMethod(CreateScriptableObject<Commands.PCGameSaveCommand>);
            
            Container.BindFactory<PCBuilding, VMScriptableObjectWithFactory<PCBuilding>.Factory>().FromMethod(CreateScriptableObject<PCBuilding>);
            // FunctionFactory takes an EFunctionType and returns a PCBuildingFunctionAbstract.
            // InstallBindings also registers, through InstallBuildingFunctions, one
            // PCBuildingFunctionAbstract binding per EFunctionType id.
            Container.BindFactory<PCDataBuildingsModesTuple.EFunctionType, PCBuildingFunctionAbstract, PCBuildingFunction.FunctionFactory>().FromFactory<PCBuildingFunction.FunctionFactory>();

            // AsSingle gives one PCViewManager for the container, and Zenject rejects a second
            // AsSingle binding of the same type. The object is created on first resolve.
            Container.Bind<PCViewManager>().FromMethod(CreateScriptableObject<PCViewManager>).AsSingle();
            // FromNew builds PCResourceSet with its constructor instead of CreateScriptableObject.
            Container.BindFactory<PCResourceSet, PCResourceSet.Factory>().FromNew();
            // AsCached creates the manager once for this binding and then returns that same
            // instance on every later resolve.
            Container.Bind<PCCitizenScheduleManager>().FromMethod(CreateScriptableObject<PCCitizenScheduleManager>).AsCached();
            Container.Bind<PCCitizenTribeRelationManager>().FromMethod(CreateScriptableObject<PCCitizenTribeRelationManager>).AsSingle();
            Container.Bind<PCCitizenInfluenceManager>().FromMethod(CreateScriptableObject<PCCitizenInfluenceManager>).AsSingle();
            Container.Bind<PCGameEventsFlagsController>().FromMethod(CreateScriptableObject<PCGameEventsFlagsController>).AsSingle();
            Container.Bind<PCGameEventsLagsController>().FromMethod(CreateScriptableObject<PCGameEventsLagsController>).AsSingle();
            Container.Bind<PCExecutorsManager>().FromMethod(CreateScriptableObject<PCExecutorsManager>).AsCached();
            Container.Bind<PCPositionChangeCommandManager>().FromMethod(CreateScriptableObject<PCPositionChangeCommandManager>).AsCached();
            Container.Bind<PCUsageSlotsManager>().FromMethod(CreateScriptableObject<PCUsageSlotsManager>).AsCached();
            Container.Bind<PCElectricityGridsManager>().FromMethod(CreateScriptableObject<PCElectricityGridsManager>).AsCached();

            // Raised last, so any subscriber sees every binding above already in place. The
            // null-conditional call does nothing when no handler is attached.
            VMSetRoot?.Invoke(GameManager);
        }

        /// <summary>
        /// Unity sends this message when the installer asset is destroyed. It removes the 18
        /// building function types and the 10 lazily created manager types by name, then UnbindAll
        /// clears whatever remains in the container.
        /// </summary>
        private void OnDestroy()
        {
            Container.Unbind<PCBuildingFunctionDefault>();
            Container.Unbind<PCBuildingFunctionResourceProduction>();
            Container.Unbind<PCBuildingFunctionRangeResourceProduction>();
            Container.Unbind<PCBuildingFunctionResourceWarehouse>();
            Container.Unbind<PCBuildingFunctionCitizenShelter>();
            Container.Unbind<PCBuildingFunctionCitizenService>();
            Container.Unbind<PCBuildingFunctionElectricityGenerator>();
            Container.Unbind<PCBuildingFunctionCitizenImmigration>();
            Container.Unbind<PCBuildingFunctionCitizenShack>();
            Container.Unbind<PCBuildingFunctionAccessPoint>();
            Container.Unbind<PCBuildingFunctionScavenge>();
            Container.Unbind<PCBuildingFunctionEncampment>();
            Container.Unbind<PCBuildingFunctionScavengerCamp>();
            Container.Unbind<PCBuildingFunctionPolicePoint>();
            Container.Unbind<PCBuildingFunctionExperienceGathering>();
            Container.Unbind<PCBuildingFunctionResourceGathering>();
            Container.Unbind<PCBuildingFunctionPier>();
            Container.Unbind<PCBuildingFunctionProgressAction>();

            Container.Unbind<PCViewManager>();
            Container.Unbind<PCCitizenScheduleManager>();
            Container.Unbind<PCCitizenTribeRelationManager>();
            Container.Unbind<PCCitizenInfluenceManager>();
            Container.Unbind<PCGameEventsFlagsController>();
            Container.Unbind<PCGameEventsLagsController>();
            Container.Unbind<PCExecutorsManager>();
            Container.Unbind<PCPositionChangeCommandManager>();
            Container.Unbind<PCUsageSlotsManager>();
            Container.Unbind<PCElectricityGridsManager>();
            
            Container.UnbindAll();
        }

        /// <summary>
        /// Binds IInputManager to one PCInputManager. An instance already in the loaded scenes is
        /// preferred; otherwise one is created from the prefab.
        /// </summary>
        private void BindInputManager()
        {
            var inputManagers = UnityEngine.Object.FindObjectsOfType<PCInputManager>();
            
            if (inputManagers.Length != 0)
            {
                // With more than one instance, for example 2, the error reads "There are 2
                // components…", but binding still goes ahead with the first element found.
                if (inputManagers.Length > 1)
                {
                    Debug.LogError($"There are {inputManagers.Length} components of type {nameof(PCInputManager)} in the scene!" +
                        $" This should not be possible.");
                }
                
                // NonLazy makes the container resolve this binding at startup even if nothing asks
                // for IInputManager, and AsCached keeps that one instance for later resolves.
                Container.Bind<IInputManager>().To<PCInputManager>().FromInstance(inputManagers[0]).AsCached().NonLazy();
            }
            else
            {
                // FromComponentInNewPrefab instantiates InputManagerPrefab and binds its
                // PCInputManager component, so the prefab must carry one.
                Container.Bind<IInputManager>().To<PCInputManager>().FromComponentInNewPrefab(InputManagerPrefab).AsCached().NonLazy();
            }
        }

        /// <summary>
        /// ReadOnlyConditions is a dictionary whose values are dictionaries of conditions. Every
        /// inner value is queued so Zenject fills its [Inject] members when the container
        /// initializes, even though the container never creates these objects itself.
        /// </summary>
        private void InstallConditions()
        {
            foreach (var commandsDictionary in ConditionManager.ReadOnlyConditions.Values)
            {
                foreach (var condition in commandsDictionary.Values)
                {
                    Container.QueueForInject(condition);
                }
            }
        }
        
        /// <summary>
        /// Same two-level walk as InstallConditions, applied to the effect objects in
        /// EffectManager.ReadOnlyEffects.
        /// </summary>
        private void InstallEffects()
        {
            foreach (var commandsDictionary in EffectManager.ReadOnlyEffects.Values)
            {
                foreach (var command in commandsDictionary.Values)
                {
                    Container.QueueForInject(command);
                }
            }
        }

        /// <summary>
        /// The four audio modules live inside AudioManager rather than in the container, so each is
        /// queued for injection on its own.
        /// </summary>
        private void InstallMusic()
        {
            Container.QueueForInject(AudioManager.AudioModuleMusicSystem);
            Container.QueueForInject(AudioManager.AudioModulePhaseAmbients);
            Container.QueueForInject(AudioManager.AudioModuleOneShotSounds);
            Container.QueueForInject(AudioManager.AudioModuleWeatherSounds);
        }

        /// <summary>
        /// Registers 18 PCBuildingFunctionAbstract bindings, each under a distinct EFunctionType
        /// id. Resolving with an id that has no binding here finds nothing to create.
        /// </summary>
        private void InstallBuildingFunctions()
        {
            BindFunctionWithId<PCBuildingFunctionDefault>(PCDataBuildingsModesTuple.EFunctionType.DEFAULT);
            BindFunctionWithId<PCBuildingFunctionResourceProduction>(PCDataBuildingsModesTuple.EFunctionType.RESOURCE_PRODUCTION);
            BindFunctionWithId<PCBuildingFunctionRangeResourceProduction>(PCDataBuildingsModesTuple.EFunctionType.RANGE_RESOURCE_PRODUCTION);
            BindFunctionWithId<PCBuildingFunctionResourceWarehouse>(PCDataBuildingsModesTuple.EFunctionType.RESOURCE_WAREHOUSE);
            BindFunctionWithId<PCBuildingFunctionCitizenShelter>(PCDataBuildingsModesTuple.EFunctionType.CITIZEN_SHELTER);
            BindFunctionWithId<PCBuildingFunctionCitizenService>(PCDataBuildingsModesTuple.EFunctionType.CITIZEN_SERVICE);
            BindFunctionWithId<PCBuildingFunctionElectricityGenerator>(PCDataBuildingsModesTuple.EFunctionType.ELECTRICITY_GENERATOR);
            BindFunctionWithId<PCBuildingFunctionCitizenImmigration>(PCDataBuildingsModesTuple.EFunctionType.CITIZEN_IMMIGRATION);
            BindFunctionWithId<PCBuildingFunctionCitizenShack>(PCDataBuildingsModesTuple.EFunctionType.CITIZEN_SHACK);
            BindFunctionWithId<PCBuildingFunctionAccessPoint>(PCDataBuildingsModesTuple.EFunctionType.ACCESS_POINT);
            BindFunctionWithId<PCBuildingFunctionScavenge>(PCDataBuildingsModesTuple.EFunctionType.SCAVENGE);
            BindFunctionWithId<PCBuildingFunctionEncampment>(PCDataBuildingsModesTuple.EFunctionType.ENCAMPMENT);
            BindFunctionWithId<PCBuildingFunctionScavengerCamp>(PCDataBuildingsModesTuple.EFunctionType.SCAVENGER_CAMP);
            BindFunctionWithId<PCBuildingFunctionPolicePoint>(PCDataBuildingsModesTuple.EFunctionType.POLICE_POINT);
            BindFunctionWithId<PCBuildingFunctionExperienceGathering>(PCDataBuildingsModesTuple.EFunctionType.EXPERIENCE_GATHERING);
            BindFunctionWithId<PCBuildingFunctionResourceGathering>(PCDataBuildingsModesTuple.EFunctionType.RESOURCE_GATHERING);
            BindFunctionWithId<PCBuildingFunctionPier>(PCDataBuildingsModesTuple.EFunctionType.PIER);
            BindFunctionWithId<PCBuildingFunctionProgressAction>(PCDataBuildingsModesTuple.EFunctionType.PROGRESS_ACTION);
        }

        /// <summary>
        /// The id is the enum value, so resolving PCBuildingFunctionAbstract with id
        /// RESOURCE_PRODUCTION builds a PCBuildingFunctionResourceProduction. AsTransient creates a
        /// fresh ScriptableObject on every resolve, so separate callers never share one function
        /// instance.
        /// </summary>
        private void BindFunctionWithId<T>(PCDataBuildingsModesTuple.EFunctionType type) 
            where T : PCBuildingFunctionAbstract
        {
            Container.Bind<PCBuildingFunctionAbstract>().WithId(type).To<T>().FromMethod(CreateScriptableObject<T>).AsTransient();
        }

        /// <summary>
        /// Binds each core event under its concrete event type, using the event asset's name as the
        /// id, so consumers resolve an event by both type and name.
        /// </summary>
        private void BindCoreEvents()
        {
            // The type checks run in order, and continue stops at the first match. An event
            // matching more than one check is bound only under the first type that matches, and an
            // event matching none is skipped without a message.
            foreach (var systemEvent in CoreEventsList.CoreEvents)
            {
                if (systemEvent is VMEventVoid voidSystemEvent)
                {
                    // Two events with the same type and name would produce two bindings under one
                    // id, and Zenject rejects that when a single instance is requested.
                    Container.Bind<VMEventVoid>().WithId(voidSystemEvent.name).FromInstance(voidSystemEvent);
                    continue;
                }
                    
                if (systemEvent is PCCoreEventIBuildableArchetypeParameter buildableArchetypeEvent)
                {
                    Container.Bind<PCCoreEventIBuildableArchetypeParameter>().WithId(buildableArchetypeEvent.name).FromInstance(buildableArchetypeEvent);
                    continue;
                }
                if (systemEvent is PCCoreEventStructureParameter structureInstanceEvent)
                {
                    Container.Bind<PCCoreEventStructureParameter>().WithId(structureInstanceEvent.name).FromInstance(structureInstanceEvent);
                    continue;
                }

                if (systemEvent is PCCoreEventStringParameter stringEvent)
                {
                    Container.Bind<PCCoreEventStringParameter>().WithId(stringEvent.name).FromInstance(stringEvent);
                    continue;
                }

                if (systemEvent is PCCoreEventStringListParameter stringListEvent)
                {
                    Container.Bind<PCCoreEventStringListParameter>().WithId(stringListEvent.name).FromInstance(stringListEvent);
                    continue;
                }

                if (systemEvent is PCCoreEventIntParameter intParameterEvent)
                {
                    Container.Bind<PCCoreEventIntParameter>().WithId(intParameterEvent.name).FromInstance(intParameterEvent);
                    continue;
                }

                if (systemEvent is PCCoreEventTribeParameter tribeParameterEvent)
                {
                    Container.Bind<PCCoreEventTribeParameter>().WithId(tribeParameterEvent.name).FromInstance(tribeParameterEvent);
                    continue;
                }

                if (systemEvent is PCCoreEventAudioClipsParameter audioClipsParameterEvent)
                {
                    Container.Bind<PCCoreEventAudioClipsParameter>().WithId(audioClipsParameterEvent.name).FromInstance(audioClipsParameterEvent);
                    continue;
                }

                if (systemEvent is PCCoreEventPointOfInterestInstanceParameter pointOfInterestInstanceParameterEvent)
                {
                    Container.Bind<PCCoreEventPointOfInterestInstanceParameter>().WithId(pointOfInterestInstanceParameterEvent.name).FromInstance(pointOfInterestInstanceParameterEvent);
                    continue;
                }
            }
        }
    }
}
