/*
 * Sets up three Zenject containers in turn: a main menu, a scenario loader and a game. For each
 * one it prints which types the container can resolve. Installers are built by Asset or Component
 * and wired by Run, which injects them, calls InstallBindings and resolves roots. Show then
 * queries the container and prints one line per type. In the game phase, terrain, world and UI
 * child containers take project as their parent. Queries are repeated after scenes unload and
 * installers are destroyed.
 */
using System;
using System.Collections.Generic;
using PC.Buildings;
using PC.Installers;
using PC.PCInput;
using PC.TerrainGrid;
using PC.UI;
using PC.WorldView;
using UnityEngine;
using UnityEngine.SceneManagement;
using VM;
using Zenject;
using Object = UnityEngine.Object;

namespace PC.Example
{
    public static class Program
    {
        public static void Main()
        {
            Console.WriteLine("== Main menu");
            var menu = new DiContainer();
            var menuInstaller = Asset<PCMainMenuInstaller>();
            var menuMonoInstaller = Component<PCMainMenuMonoInstaller>("MainMenuInstallers");
            var mainMenuScene = SceneManager.LoadScene("MainMenu", menuMonoInstaller.gameObject);
            Run(menu, menuInstaller, menuMonoInstaller);
            Show<PCGameManager>(menu);
            Show<IGameManager>(menu);
            Show<ISerializableRootsProvider>(menu);
            Show<IInputManager>(menu);
            Show<VMSerializableScriptableObject.VMGenericFactory>(menu);
            Object.Destroy(menuInstaller);
            SceneManager.UnloadScene(mainMenuScene);
            Show<PCGameManager>(menu);

            Console.WriteLine("== Scenario loader");
            var loader = new DiContainer();
            var loaderInstaller = Asset<PCScenarioLoaderInstaller>();
            Run(loader, loaderInstaller);
            Show<PCGameManager>(loader);
            Show<VMSerializableScriptableObject.VMGenericFactory>(loader);
            Show<GenericMonoFactory>(loader);

            Console.WriteLine("== Game");
            var project = new DiContainer();
            var gameInstaller = Asset<PCInstaller>();
            // Both reads look up serialized fields by string, so the names CoreEventsList and
            // coreEvents must match those fields exactly.
            var coreEventsList = SerializedReferences.Read<PCCoreEventsList>(gameInstaller, "CoreEventsList");
            var coreEvents = SerializedReferences.Read<List<ScriptableObject>>(coreEventsList, "coreEvents");
            // The two events are added before Run, so anything the installer reads from this list
            // during InstallBindings sees them. The name given here matches the id that Show
            // queries later.
            coreEvents.Add(Named(ScriptableObject.CreateInstance<VMEventVoid>(), "OnGameStarted"));
            coreEvents.Add(Named(ScriptableObject.CreateInstance<PCCoreEventIntParameter>(), "OnPopulationChanged"));
            Run(project, gameInstaller, Asset<PCLoadingScreenInstaller>(), Asset<PCUIInstaller>(), Component<PCMonoInstaller>("ProjectInstallers"));
            Show<PCGameManager>(project);
            Show<IGameManager>(project);
            Show<ISceneInitializator>(project);
            Show<ITimeManager>(project);
            Show<IDepositGroupManager>(project);
            Show<PCViewManager>(project);
            Show<PCUITipsAndTricksController>(project);
            Show<PCUpdateController>(project);
            // Each Create resolves whatever is bound under the enum value as its id, and the line
            // prints its concrete type name.
            var functionFactory = project.Resolve<PCBuildingFunction.FunctionFactory>();
            Console.WriteLine($"FunctionFactory.Create(PIER): {functionFactory.Create(PCDataBuildingsModesTuple.EFunctionType.PIER).GetType().Name}");
            Console.WriteLine($"FunctionFactory.Create(SCAVENGE): {functionFactory.Create(PCDataBuildingsModesTuple.EFunctionType.SCAVENGE).GetType().Name}");
            Show<VMEventVoid>(project, "OnGameStarted");

            var terrainInstaller = Component<PCTerrainInstaller>("LevelGeneratorInstallers");
            // In a child container, lookups that miss fall through to project, while bindings made
            // here are not visible from project.
            var terrain = new DiContainer(project);
            Run(terrain, terrainInstaller);
            var levelGeneratorScene = SceneManager.LoadScene("LevelGenerator", terrainInstaller.gameObject);
            Show<Camera>(terrain, "GraphicSettings");

            var worldInstaller = Component<PCWorldInstaller>("PCWorldInstallers");
            var world = new DiContainer(project);
            Run(world, worldInstaller);
            var worldScene = SceneManager.LoadScene("PCWorld", worldInstaller.gameObject);
            Show<PCTerrainGridController>(project);
            Show<PCWorldViewController>(project);
            Console.WriteLine($"PCWorldViewStructure.Factory.Create: {world.Resolve<PCWorldViewStructure.Factory>().Create("Structure").name}");
            var labelPrefab = new GameObject("BillboardLabel").AddComponent<PCBillboardLabel>();
            // The label is created from a fresh prefab with worldInstaller.transform passed as the
            // parent, and the next line prints that parent's name.
            var label = world.Resolve<PCBillboardLabel.Factory>().Create(labelPrefab, worldInstaller.transform);
            Console.WriteLine($"PCBillboardLabel.Factory.Create: {label.name} under {label.transform.parent.name}");

            var uiInstaller = Component<PCUIMonoInstaller>("PCUIInstallers");
            var ui = new DiContainer(project);
            Run(ui, uiInstaller);
            var uiScene = SceneManager.LoadScene("PCUI", uiInstaller.gameObject);
            Show<PCUIBuildingDetailsView>(project);
            Show<IUIController>(ui);

            SceneManager.UnloadScene(uiScene);
            SceneManager.UnloadScene(worldScene);
            SceneManager.UnloadScene(levelGeneratorScene);
            Show<PCTerrainGridController>(project);
            Show<PCUIBuildingDetailsView>(project);
            Show<IUIController>(ui);

            Object.Destroy(gameInstaller);
            Show<PCGameManager>(project);
        }

        /// <summary>
        /// Sets the object's name and returns the same object, so creating and naming fit in one
        /// expression.
        /// </summary>
        private static T Named<T>(T obj, string name) where T : Object
        {
            obj.name = name;
            return obj;
        }

        /// <summary>
        /// The instance is named after its type, e.g. Asset&lt;PCInstaller&gt;() yields an object
        /// named PCInstaller, then goes through SerializedReferences.AssignAll.
        /// </summary>
        private static T Asset<T>() where T : ScriptableObject
        {
            var asset = Named(ScriptableObject.CreateInstance<T>(), typeof(T).Name);
            SerializedReferences.AssignAll(asset);
            return asset;
        }

        private static T Component<T>(string gameObjectName) where T : Component
        {
            var component = new GameObject(gameObjectName).AddComponent<T>();
            SerializedReferences.AssignAll(component);
            return component;
        }

        /// <summary>
        /// Every installer is injected before any InstallBindings runs, so each has its container
        /// before binding. Reflection lets ScriptableObject and MonoBehaviour installers share one
        /// Object[] parameter. If a type lacks a public InstallBindings, GetMethod returns null and
        /// Invoke throws NullReferenceException. ResolveRoots runs after all bindings exist.
        /// </summary>
        private static void Run(DiContainer container, params Object[] installers)
        {
            foreach (var installer in installers)
            {
                container.Inject(installer);
            }

            foreach (var installer in installers)
            {
                installer.GetType().GetMethod("InstallBindings").Invoke(installer, null);
            }

            container.ResolveRoots();
        }

        /// <summary>
        /// Prints the object's name if it is a named Unity object, otherwise "a new" plus its type
        /// name. If InvalidOperationException is thrown, it prints none. Other exceptions
        /// propagate, as does a null result reaching GetType.
        /// </summary>
        private static void Show<T>(DiContainer container, object id = null)
        {
            string shown;
            try
            {
                var resolved = container.ResolveId<T>(id);
                shown = resolved is Object obj && !string.IsNullOrEmpty(obj.name) ? obj.name : $"a new {resolved.GetType().Name}";
            }
            catch (InvalidOperationException)
            {
                shown = "none";
            }

            // With no id the line reads like "ITimeManager: none"; a given id is quoted after the
            // type name.
            Console.WriteLine($"{typeof(T).Name}{(id == null ? "" : $" \"{id}\"")}: {shown}");
        }
    }
}
