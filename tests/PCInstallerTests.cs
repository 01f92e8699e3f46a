/*
 * Tests that running the PCInstaller asset against a fresh DiContainer binds its managers to their
 * interfaces, its core events by name, and factories for building functions and scriptable
 * objects. It also checks that the installer injects the container into objects placed in the
 * condition, effect and audio managers. The main test seeds the asset with events and probes
 * before Run and listens on the static VMSetRoot event only around Run. It then checks the static
 * hooks set on VMSerializableScriptableObject and the pooling manager. The other two tests cover
 * destroying the asset and choosing which input manager gets bound.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PC.Audio;
using PC.Buildings;
using PC.Commands;
using PC.Installers;
using PC.Logistics;
using PC.Notifications;
using PC.PCInput;
using PC.TerrainGrid;
using PC.Traits;
using UnityEngine;
using UnityEngine.SceneManagement;
using VM;
using Xunit;
using Zenject;
using Object = UnityEngine.Object;

namespace PC.Tests
{
    public class PCInstallerTests : Host
    {
        /// <summary>
        /// Its single injected field lets the generic factory test see whether an extra argument
        /// was injected.
        /// </summary>
        public class GenericFactoryProbe : VMSerializableScriptableObject
        {
            [Inject] public PCDefaults Defaults;
        }

        [Fact]
        public void InstallBindsTheGameManagersFactoriesAndEvents()
        {
            var installer = Asset<PCInstaller>();
            var voidEvent = ScriptableObject.CreateInstance<VMEventVoid>();
            voidEvent.name = "OnGameStarted";
            var intEvent = ScriptableObject.CreateInstance<PCCoreEventIntParameter>();
            intEvent.name = "OnPopulationChanged";
            // The events are added before Run so the installer can bind each one by its asset
            // name, which the ResolveId checks later rely on.
            Read<List<ScriptableObject>>(Read<PCCoreEventsList>(installer, "CoreEventsList"), "coreEvents").AddRange(new ScriptableObject[] { voidEvent, intEvent });
            // Probes 0 and 1 go into the condition and effect managers' nested dictionaries and
            // probes 2 to 5 replace the four audio modules, so every probe should receive the same
            // container.
            var probes = Enumerable.Range(0, 6).Select(i => ScriptableObject.CreateInstance<InjectionProbe>()).ToArray();
            Read<Dictionary<string, Dictionary<string, ScriptableObject>>>(Read<Object>(installer, "ConditionManager"), "conditions")["quest"] = new Dictionary<string, ScriptableObject> { ["condition"] = probes[0] };
            Read<Dictionary<string, Dictionary<string, ScriptableObject>>>(Read<Object>(installer, "EffectManager"), "effects")["quest"] = new Dictionary<string, ScriptableObject> { ["effect"] = probes[1] };
            var audioManager = Read<PCAudioManager>(installer, "AudioManager");
            Replace(audioManager, "audioModuleMusicSystem", probes[2]);
            Replace(audioManager, "audioModulePhaseAmbients", probes[3]);
            Replace(audioManager, "audioModuleOneShotSounds", probes[4]);
            Replace(audioManager, "audioModuleWeatherSounds", probes[5]);
            // The observer records the provider passed to VMSetRoot and is removed right after
            // Run, so later installs cannot overwrite the captured root.
            ISerializableRootsProvider root = null;
            Action<ISerializableRootsProvider> observer = provider => root = provider;
            PCInstaller.VMSetRoot += observer;

            var container = Run(new DiContainer(), installer);
            PCInstaller.VMSetRoot -= observer;

            AssertEachFieldResolves(container, installer, "InputManagerPrefab", "CoreEventsList", "ScriptableObjectsPoolingManager");
            var gameManager = Read<PCGameManager>(installer, "GameManager");
            // One game manager instance has to serve all three interfaces, not three separate
            // bindings.
            Assert.Same(gameManager, container.Resolve<IGameManager>());
            Assert.Same(gameManager, container.Resolve<ISceneInitializator>());
            Assert.Same(gameManager, container.Resolve<ISerializableRootsProvider>());
            Assert.Same(Read<PCTimeManager>(installer, "TimeManager"), container.Resolve<ITimeManager>());
            Assert.Same(Read<PCClusterManager>(installer, "ClusterManager"), container.Resolve<IClusterManager>());
            Assert.Same(Read<PCNotificationManager>(installer, "NotificationManager"), container.Resolve<INotificationManager>());
            Assert.Same(Read<PCTraitsManager>(installer, "TraitsManager"), container.Resolve<ITraitsManager>());
            Assert.Same(Read<PCWaterManager>(installer, "WaterManager"), container.Resolve<IWaterManager>());
            Assert.Same(Read<PCDepositGroupManager>(installer, "DepositGroupManager"), container.Resolve<IDepositGroupManager>());
            // Only the type is checked because the bound input manager can be a copy of the prefab
            // rather than the field's own object.
            Assert.IsType<PCInputManager>(container.Resolve<IInputManager>());

            var functionFactory = container.Resolve<PCBuildingFunction.FunctionFactory>();
            foreach (PCDataBuildingsModesTuple.EFunctionType type in Enum.GetValues(typeof(PCDataBuildingsModesTuple.EFunctionType)))
            {
                // Each enum name is split on underscores and each part is title-cased, so a value
                // written FOO_BAR maps to PCBuildingFunctionFooBar and PIER maps to
                // PCBuildingFunctionPier; an empty part between two underscores would make word[0]
                // throw.
                var className = "PCBuildingFunction" + string.Concat(type.ToString().Split('_').Select(word => word[0] + word.Substring(1).ToLowerInvariant()));
                Assert.Equal(className, functionFactory.Create(type).GetType().Name);
            }

            // Two calls for the same type must give two objects, so the function binding is not
            // shared.
            Assert.NotSame(functionFactory.Create(PCDataBuildingsModesTuple.EFunctionType.PIER), functionFactory.Create(PCDataBuildingsModesTuple.EFunctionType.PIER));
            Assert.Same(voidEvent, container.ResolveId<VMEventVoid>("OnGameStarted"));
            Assert.Same(intEvent, container.ResolveId<PCCoreEventIntParameter>("OnPopulationChanged"));
            Assert.All(probes, probe => Assert.Same(container, probe.Container));

            // Resolving the factory has to give the same object that the installer stored in the
            // static GenericFactory hook.
            var genericFactory = container.Resolve<VMSerializableScriptableObject.VMGenericFactory>();
            Assert.Same(genericFactory, VMSerializableScriptableObject.GenericFactory);
            Assert.Same(Read<VMSerializationManager>(installer, "SerializationManager"), VMSerializableScriptableObject.SerializationManager);
            var argument = ScriptableObject.CreateInstance<PCDefaults>();
            // Passing true with a type and an argument injects that argument into Defaults, while
            // passing false with nulls leaves Defaults null.
            Assert.Same(argument, ((GenericFactoryProbe)genericFactory.Create(typeof(GenericFactoryProbe), true, typeof(PCDefaults), argument)).Defaults);
            Assert.Null(((GenericFactoryProbe)genericFactory.Create(typeof(GenericFactoryProbe), false, null, null)).Defaults);
            // Each of these factories must return a new non-null object on every Create call.
            AssertCreatesNew(container.Resolve<VMSerializableScriptableObject.TrueGenericFactory<PCLogisticRoad>>().Create);
            AssertCreatesNew(container.Resolve<VMSerializableScriptableObject.TrueGenericFactory<PCResourceDeposit>>().Create);
            AssertCreatesNew(container.Resolve<PCScriptableObjectWithFactory<PCGameStartCommand>.Factory>().Create);
            AssertCreatesNew(container.Resolve<PCScriptableObjectWithFactory<PCGameLoadCommand>.Factory>().Create);
            AssertCreatesNew(container.Resolve<PCScriptableObjectWithFactory<PCGameSaveCommand>.Factory>().Create);
            AssertCreatesNew(container.Resolve<VMScriptableObjectWithFactory<PCBuilding>.Factory>().Create);
            AssertCreatesNew(container.Resolve<PCResourceSet.Factory>().Create);
            // Unlike the factories, the view manager and the electricity grids manager resolve to
            // one shared instance.
            Assert.Same(container.Resolve<PCViewManager>(), container.Resolve<PCViewManager>());
            Assert.Same(container.Resolve<PCElectricityGridsManager>(), container.Resolve<PCElectricityGridsManager>());

            Assert.Same(gameManager, root);
            // The installer's pooling manager becomes the static Instance, and its RootsProvider
            // is the game manager.
            Assert.Same(Read<VMScriptableObjectsPoolingManager>(installer, "ScriptableObjectsPoolingManager"), VMScriptableObjectsPoolingManager.Instance);
            Assert.Same(gameManager, VMScriptableObjectsPoolingManager.Instance.RootsProvider);
        }

        [Fact]
        public void DestroyingTheAssetUnbindsEverything()
        {
            var installer = Asset<PCInstaller>();
            var container = Run(new DiContainer(), installer);

            // After the asset is destroyed, every binding it made, including the id-keyed building
            // functions, has to fail to resolve.
            Object.Destroy(installer);

            Assert.Throws<InvalidOperationException>(() => container.Resolve<PCGameManager>());
            Assert.Throws<InvalidOperationException>(() => container.Resolve<IGameManager>());
            Assert.Throws<InvalidOperationException>(() => container.Resolve<IInputManager>());
            Assert.Throws<InvalidOperationException>(() => container.Resolve<PCBuildingFunction.FunctionFactory>());
            Assert.Throws<InvalidOperationException>(() => container.ResolveId<PCBuildingFunctionAbstract>(PCDataBuildingsModesTuple.EFunctionType.PIER));
            Assert.Throws<InvalidOperationException>(() => container.Resolve<PCViewManager>());
            Assert.Throws<InvalidOperationException>(() => container.Resolve<PC.Citizens.PCCitizenScheduleManager>());
        }

        [Fact]
        public void InputManagerIsTheSceneOneElseACopyOfThePrefab()
        {
            var prefabInstaller = Asset<PCInstaller>();
            // When no loaded scene holds a PCInputManager, the prefab is instantiated, so the
            // result is a new object whose name gets Unity's "(Clone)" suffix.
            var copy = Run(new DiContainer(), prefabInstaller).Resolve<IInputManager>();
            Assert.NotSame(Read<PCInputManager>(prefabInstaller, "InputManagerPrefab"), copy);
            Assert.Equal("InputManagerPrefab(Clone)", ((PCInputManager)copy).name);

            // When a loaded scene already holds a PCInputManager, that existing component is bound
            // and no copy is made.
            var first = new GameObject("Input").AddComponent<PCInputManager>();
            var scene = SceneManager.LoadScene("Input", first.gameObject);
            Assert.Same(first, Run(new DiContainer(), Asset<PCInstaller>()).Resolve<IInputManager>());

            // Console.Error is redirected so the message logged when a second scene adds another
            // PCInputManager can be read, and it is restored before the asserts.
            var errors = new StringWriter();
            var standardError = Console.Error;
            Console.SetError(errors);
            SceneManager.LoadScene("SecondInput", new GameObject("Input").AddComponent<PCInputManager>().gameObject);
            var resolved = Run(new DiContainer(), Asset<PCInstaller>()).Resolve<IInputManager>();
            Console.SetError(standardError);
            // When there are two candidates, the first one found is still bound and the duplicate
            // is only reported.
            Assert.Same(first, resolved);
            Assert.Contains("There are 2 components of type PCInputManager", errors.ToString());
            SceneManager.UnloadScene(scene);
        }

        /// <summary>
        /// Calls create twice and requires a non-null result that differs from the second call,
        /// which shows the factory makes a new object each time.
        /// </summary>
        private static void AssertCreatesNew<T>(Func<T> create) where T : class
        {
            var created = create();
            Assert.NotNull(created);
            Assert.NotSame(created, create());
        }
    }
}
