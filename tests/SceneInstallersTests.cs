/*
 * Tests the scene installers: PCMonoInstaller binds world and UI objects into the project
 * container while the PCWorld and PCUI scenes are loaded, removes them when those scenes unload,
 * and binds the new instances on reload. Further tests cover the terrain installer's
 * graphic-settings bindings by id, the world installer's factories, the UI installer, and edge
 * cases of scene tracking after the installer is destroyed. AssertWorldBound is shared between
 * tests and checks that each world controller resolves to the given world installer's own
 * instance.
 */
using System;
using PC.Achievements;
using PC.Installers;
using PC.TerrainGrid;
using PC.UI;
using PC.WorldView;
using PC.WorldView.Birds;
using UnityEngine;
using UnityEngine.SceneManagement;
using VM;
using Xunit;
using Zenject;
using Object = UnityEngine.Object;

namespace PC.Tests
{
    public class SceneInstallersTests : Host
    {
        /// <summary>
        /// This subclass exposes the container it is injected with, so the test can see which
        /// container the world's video settings executor received.
        /// </summary>
        public class VideoSettingsExecutorProbe : PCVideoSettingsExecutor
        {
            [Inject] public DiContainer Container;
        }

        [Fact]
        public void MonoInstallerBindsTheWorldAndUIWhileTheirScenesAreLoaded()
        {
            var project = new DiContainer();
            // The world scene is loaded before PCMonoInstaller runs and the UI scene after it, so
            // one test covers both a scene that is already loaded and one that arrives later.
            var worldScene = Load<PCWorldInstaller>("PCWorld", project, out var world);
            var videoSettingsExecutor = world.gameObject.AddComponent<VideoSettingsExecutorProbe>();
            Replace(world, "videoSettingsExecutor", videoSettingsExecutor);
            var installer = Component<PCMonoInstaller>();
            Run(project, installer);
            var uiScene = Load<PCUIMonoInstaller>("PCUI", project, out var ui);

            AssertEachFieldResolves(project, installer);
            // The UI controller pool is transient and gives a new pool per resolve, while the
            // serialization controller is shared.
            Assert.NotSame(project.Resolve<VMMonoBehaviourPool<PCUIController>>(), project.Resolve<VMMonoBehaviourPool<PCUIController>>());
            Assert.Same(project.Resolve<VMSerializationController>(), project.Resolve<VMSerializationController>());
            AssertWorldBound(project, world);
            // PCBirdSpawner must stay unresolvable even while the world is bound.
            Assert.Throws<InvalidOperationException>(() => project.Resolve<PCBirdSpawner>());
            Assert.Same(project, videoSettingsExecutor.Container);
            Assert.Same(ui.BuildingDetailsView, project.Resolve<PCUIBuildingDetailsView>());

            // After both scenes unload, the world and UI objects are unbound, but the achievements
            // manager from the installer itself stays bound.
            SceneManager.UnloadScene(worldScene);
            SceneManager.UnloadScene(uiScene);
            Assert.Throws<InvalidOperationException>(() => project.Resolve<PCTerrainGridController>());
            Assert.Throws<InvalidOperationException>(() => project.Resolve<PCHeatmapController>());
            Assert.Throws<InvalidOperationException>(() => project.Resolve<PCUIBuildingDetailsView>());
            Assert.Same(Read<PCAchievementsManager>(installer, "AchievementsManager"), project.Resolve<PCAchievementsManager>());

            // Loading the scenes again binds the new installers' objects, not the old ones.
            Load<PCWorldInstaller>("PCWorld", project, out var nextWorld);
            Load<PCUIMonoInstaller>("PCUI", project, out var nextUI);
            AssertWorldBound(project, nextWorld);
            Assert.Same(nextUI.BuildingDetailsView, project.Resolve<PCUIBuildingDetailsView>());
        }

        [Fact]
        public void TerrainInstallerBindsTheGraphicSettings()
        {
            var terrain = Component<PCTerrainInstaller>();
            var container = Run(new DiContainer(), terrain);

            // All three objects share the id "GraphicSettings" and are told apart only by their
            // type.
            Assert.Same(Read<Camera>(terrain, "MainCamera"), container.ResolveId<Camera>("GraphicSettings"));
            Assert.Same(Read<Light>(terrain, "Light"), container.ResolveId<Light>("GraphicSettings"));
            Assert.Same(Read<GameObject>(terrain, "FogOfWar"), container.ResolveId<GameObject>("GraphicSettings"));
        }

        [Fact]
        public void WorldInstallerFactoriesMakeNewObjectsUntilItsSceneUnloads()
        {
            var world = Component<PCWorldInstaller>();
            var scene = SceneManager.LoadScene("PCWorld", world.gameObject);
            var container = Run(new DiContainer(), world);

            // The structure factory makes a new game object named after its argument instead of
            // reusing the installer's object.
            var structure = container.Resolve<PCWorldViewStructure.Factory>().Create("Structure");
            Assert.Equal("Structure", structure.gameObject.name);
            Assert.NotSame(world.gameObject, structure.gameObject);
            var prefab = new GameObject("Label").AddComponent<PCBillboardLabel>();
            // The label factory clones the prefab and parents the clone under the given transform.
            var label = container.Resolve<PCBillboardLabel.Factory>().Create(prefab, world.transform);
            Assert.NotSame(prefab, label);
            Assert.Same(world.transform, label.transform.parent);
            var highlightFactory = container.Resolve<PCWorldViewRangesHighlightController.Factory>();
            Assert.NotSame(highlightFactory.Create(), highlightFactory.Create());

            // Unloading the world scene removes the factory binding and also clears the
            // installer's TerrainGridController reference to null.
            SceneManager.UnloadScene(scene);
            Assert.Throws<InvalidOperationException>(() => container.Resolve<PCWorldViewStructure.Factory>());
            Assert.Null(world.TerrainGridController);
        }

        [Fact]
        public void UIMonoInstallerBindsTheUIUntilThePCUISceneUnloads()
        {
            var ui = Component<PCUIMonoInstaller>();
            var scene = SceneManager.LoadScene("PCUI", ui.gameObject);
            var container = new DiContainer();
            // A clusters view bound before Run is still the one resolved afterwards.
            var earlierClustersView = new GameObject("Earlier").AddComponent<PCUIClustersView>();
            container.BindInstance(earlierClustersView);
            Run(container, ui);

            Assert.Same(Read<PCUIController>(ui, "UIController"), container.Resolve<IUIController>());
            AssertEachFieldResolves(container, ui, "UIController", "ClusterView", "buildingDetailsView", "EventSelectQuestInstance", "EventShowQuestOnToolbarToggle");
            Assert.Same(earlierClustersView, container.Resolve<PCUIClustersView>());

            // Unloading an unrelated scene must leave the UI bindings in place; only unloading
            // PCUI removes them.
            SceneManager.UnloadScene(SceneManager.LoadScene("Other"));
            Assert.NotNull(container.Resolve<IUIController>());
            SceneManager.UnloadScene(scene);
            Assert.Throws<InvalidOperationException>(() => container.Resolve<IUIController>());
            Assert.Throws<InvalidOperationException>(() => container.Resolve<PCUITribeWindow>());
            Assert.Throws<InvalidOperationException>(() => container.Resolve<PCUIEventShowQuestsView>());
        }

        [Fact]
        public void SceneTrackingIgnoresExtraInstallersAndStopsWhenDestroyed()
        {
            // Two world installers sit in the same PCWorld scene and run in a child container, and
            // only the first one's controllers end up bound in the project.
            var first = Component<PCWorldInstaller>();
            var second = Component<PCWorldInstaller>();
            var project = new DiContainer();
            Run(new DiContainer(project), first, second);
            var worldScene = SceneManager.LoadScene("PCWorld", first.gameObject, second.gameObject);
            var installer = Component<PCMonoInstaller>();
            Run(project, installer);
            AssertWorldBound(project, first);

            // While the first PCWorld stays loaded, these later loads leave its terrain grid
            // binding unchanged, and the later PCUI leaves PCUIBuildingDetailsView unresolvable.
            SceneManager.UnloadScene(Load<PCUIMonoInstaller>("PCUI", project, out _));
            Load<PCTerrainInstaller>("LevelGenerator", project, out _);
            Load<PCWorldInstaller>("PCWorld", project, out _);
            Load<PCUIMonoInstaller>("PCUI", project, out _);
            Assert.Same(first.TerrainGridController, project.Resolve<PCTerrainGridController>());
            Assert.Throws<InvalidOperationException>(() => project.Resolve<PCUIBuildingDetailsView>());

            // Once the installer's object is destroyed, another PCWorld load does not bring the
            // terrain grid binding back.
            Object.Destroy(installer.gameObject);
            var loadedAfterDestroy = Load<PCWorldInstaller>("PCWorld", project, out _);
            Assert.Throws<InvalidOperationException>(() => project.Resolve<PCTerrainGridController>());
            SceneManager.UnloadScene(worldScene);
            SceneManager.UnloadScene(SceneManager.GetSceneAt(0));
            SceneManager.UnloadScene(SceneManager.GetSceneAt(0));
            // A controller bound by hand after tracking stops must survive the unload of the world
            // loaded after the destroy.
            var kept = new GameObject("Kept").AddComponent<PCTerrainGridController>();
            project.BindInstance(kept);
            SceneManager.UnloadScene(loadedAfterDestroy);
            Assert.Same(kept, project.Resolve<PCTerrainGridController>());
        }

        [Fact]
        public void SceneTrackingStopsWhenDestroyedWithNoSceneCounted()
        {
            var project = new DiContainer();
            var installer = Component<PCMonoInstaller>();
            Run(project, installer);
            // The installer's object lives in the Game scene, which is loaded and then unloaded,
            // and this ends tracking even though no world or UI scene was ever counted.
            SceneManager.UnloadScene(SceneManager.LoadScene("Game", installer.gameObject));

            var kept = new GameObject("Kept").AddComponent<PCTerrainGridController>();
            project.BindInstance(kept);
            // Because tracking has ended, loading and unloading PCWorld leaves the hand-bound
            // controller resolvable.
            SceneManager.UnloadScene(SceneManager.LoadScene("PCWorld"));
            Assert.Same(kept, project.Resolve<PCTerrainGridController>());
        }

        /// <summary>
        /// Checks that each world controller resolves to the given installer's own instance, so
        /// passing a different installer shows whether rebinding happened.
        /// </summary>
        private static void AssertWorldBound(DiContainer project, PCWorldInstaller world)
        {
            Assert.Same(world.TerrainGridController, project.Resolve<PCTerrainGridController>());
            Assert.Same(world.PathFinding, project.Resolve<PCPathFinding>());
            Assert.Same(world.CapsuleSpawner, project.Resolve<CapsuleSpawner>());
            Assert.Same(world.WorldViewConstructor, project.Resolve<PCWorldViewConstructor>());
            Assert.Same(world.CitizensViewController, project.Resolve<PCCitizensViewController>());
            Assert.Same(world.TerrainGridSelectionController, project.Resolve<PCTerrainGridSelectionController>());
            Assert.Same(world.ClusterDivideSelectionController, project.Resolve<PCClusterDivideSelectionController>());
            Assert.Same(world.ClusterController, project.Resolve<PCClusterController>());
            Assert.Same(world.DepositGroupSelectionController, project.Resolve<PCDepositGroupSelectionController>());
            Assert.Same(world.PathLinesController, project.Resolve<PCPathLinesController>());
            Assert.Same(world.WorldViewController, project.Resolve<PCWorldViewController>());
            Assert.Same(world.WorldObjectController, project.Resolve<PCWorldObjectController>());
            Assert.Same(world.HeatmapController, project.Resolve<PCHeatmapController>());
            Assert.Same(world.TerrainGridFogOfWarController, project.Resolve<PCTerrainGridFogOfWarController>());
            Assert.Same(world.StructureInstanceLazyInitializationController, project.Resolve<PCStructureInstanceLazyInitializationController>());
        }
    }
}
