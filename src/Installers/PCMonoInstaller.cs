/*
 * Makes objects from other loaded scenes injectable in this container by watching Unity scene
 * loads. On each load it scans root objects for a terrain, a world and a UI installer, and copies
 * the controllers the world and UI installers expose. Each copied controller is cached in a field
 * that also marks it as taken, and a counter of handled installers stops scanning once it reaches
 * three. When scenes named PCWorld or PCUI unload, their controllers are cleared and unbound and
 * the counter drops; a LevelGenerator unload only drops the counter.
 */
using PC.Achievements;
using System;
using PC.TerrainGrid;
using PC.UI;
using VM;
using Zenject;
using PC.WorldView;
using PC.WorldView.Birds;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace PC.Installers
{
    public class PCMonoInstaller : MonoInstaller
    {
        /// <summary>
        /// Each cached controller doubles as a taken marker. While it is non-null,
        /// CheckPCWorldInstaller neither replaces nor rebinds it, and the PCWorld unload sets it
        /// back to null so the next world installer found can supply it again.
        /// </summary>
        private PCTerrainGridController TerrainGridController;
        private PCTerrainGridSelectionController TerrainGridSelectionController;

        private PCDepositGroupSelectionController DepositGroupSelectionController;
        private PCClusterDivideSelectionController ClusterDivideSelectionController;
        private PCPathLinesController PathLinesController;
        private PCWorldViewController WorldViewController;
        private PCWorldObjectController WorldObjectController;
        private PCHeatmapController HeatmapController;
        private PCClusterController ClusterController;
        private PCTerrainGridFogOfWarController TerrainGridFogOfWarController;
        private PCStructureInstanceLazyInitializationController StructureInstanceLazyInitializationController;
        private PCPathFinding PathFinding;

        private CapsuleSpawner CapsuleSpawner;
        private PCWorldViewConstructor WorldViewConstructor;
        private PCCitizensViewController CitizensViewController;

        /// <summary>
        /// Taken from the first PCUIMonoInstaller found and cleared when the PCUI scene unloads.
        /// </summary>
        private PCUIBuildingDetailsView BuildingDetailsView;

        /// <summary>
        /// Cached from the world installer but not bound into the container.
        /// </summary>
        private PCBirdSpawner BirdSpawner;

        private PCVideoSettingsExecutor VideoSettingsExecutor;

        /// <summary>
        /// Set in the inspector and bound as single instances in InstallBindings, unlike the fields
        /// above, which are filled from other scenes.
        /// </summary>
        [SerializeField]
        private PCUpdateController UpdateController;

        [SerializeField]
        private PCScreenshotManager ScreenshotManager;

        [SerializeField]
        private Belvovan.Audio.JHSoundManager JHSoundManager;

        [SerializeField]
        private PCAchievementsManager AchievementsManager;

        /// <summary>
        /// Set only by OnDestroy. TryUnsubscribeSceneUnloaded needs it true before it removes the
        /// unload handler.
        /// </summary>
        private bool WasDestroyed;

        /// <summary>
        /// Rises by one each time a Check method handles an installer and falls by one for each
        /// LevelGenerator, PCWorld or PCUI unload. OnSceneLoaded stops scanning at three or more.
        /// </summary>
        private int LoadedInstallersCounter;

        public override void InstallBindings()
        {
            Container.Bind(typeof(VMMonoBehaviourPool<>)).FromNew().AsTransient();
            Container.Bind<VMSerializationController>().FromNewComponentOnNewGameObject().AsSingle();

            // The scene events are static, so removing before adding keeps a single subscription
            // if InstallBindings runs more than once on this object; a duplicate would call the
            // handler twice per event.
            SceneManager.sceneLoaded -= OnSceneLoaded;
            SceneManager.sceneLoaded += OnSceneLoaded;

            SceneManager.sceneUnloaded -= OnSceneUnloaded;
            SceneManager.sceneUnloaded += OnSceneUnloaded;

            Container.BindFactory<MonoBehaviour, GenericMonoFactory>();

            Container.BindInstance(UpdateController).AsSingle();
            Container.BindInstance(JHSoundManager).AsSingle();
            Container.BindInstance(ScreenshotManager).AsSingle();
            Container.BindInstance(AchievementsManager).AsSingle();

            // Scenes already loaded before the subscription raise no sceneLoaded event, so they
            // are passed to the handler here. The handler does not read the Additive mode value.
            for (var i = 0; i < SceneManager.sceneCount; i++)
            {
                var scene = SceneManager.GetSceneAt(i);
                if (scene.isLoaded)
                {
                    OnSceneLoaded(scene, LoadSceneMode.Additive);
                }
            }
        }

        private void OnDestroy()
        {
            // The sceneUnloaded handler stays subscribed after destruction so the bindings of
            // scenes that are still loaded can be cleared when they unload; WasDestroyed lets the
            // last such unload remove it, and it is removed at once when none is counted.
            WasDestroyed = true;
            SceneManager.sceneLoaded -= OnSceneLoaded;
            TryUnsubscribeSceneUnloaded();

            TerrainGridController = null;
            TerrainGridSelectionController = null;
            DepositGroupSelectionController = null;
            ClusterDivideSelectionController = null;
            PathLinesController = null;
            WorldViewController = null;
            WorldObjectController = null;
            HeatmapController = null;
            ClusterController = null;
            TerrainGridFogOfWarController = null;
            StructureInstanceLazyInitializationController = null;
            PathFinding = null;
            CapsuleSpawner = null;
            WorldViewConstructor = null;
            CitizensViewController = null;
            BuildingDetailsView = null;
            BirdSpawner = null;
            VideoSettingsExecutor = null;
            UpdateController = null;
            ScreenshotManager = null;
            JHSoundManager = null;
            AchievementsManager = null;

            // Drops every binding in this container, including the controllers taken from other
            // scenes.
            Container.UnbindAll();
        }

        private void OnSceneLoaded(Scene scene, LoadSceneMode mode)
        {
            // Unity's overloaded == reports a destroyed component as null, so a static-event call
            // arriving after destruction returns without touching the container.
            if (this == null)
            {
                return;
            }

            // Example: terrain, world and UI installers counted once each give 3, so later loads
            // are skipped. A PCWorld unload brings the count to 2, and the next load scans again.
            // Two matching roots of one kind also add two.
            if (LoadedInstallersCounter >= 3)
            {
                return;
            }

            // Only root objects are collected here; TryInstallByType searches below each root
            // itself.
            var gameObjects = scene.GetRootGameObjects();

            TryInstallByType<PCTerrainInstaller>(gameObjects, CheckPCTerrainInstaller);

            TryInstallByType<PCWorldInstaller>(gameObjects, CheckPCWorldInstaller);

            TryInstallByType<PCUIMonoInstaller>(gameObjects, CheckPCUIMonoInstaller);
        }

        /// <summary>
        /// For each root, GetComponentsInChildren searches the root and its active descendants, and
        /// only the first match reaches the action. A scene with three matching roots therefore
        /// invokes it three times.
        /// </summary>
        private void TryInstallByType<T>(GameObject[] objects, Action<T> action)
        {
            foreach (var obj in objects)
            {
                var components = obj.GetComponentsInChildren<T>();
                if (components.IsNullOrEmpty())
                {
                    continue;
                }

                if (components[0] == null)
                {
                    continue;
                }

                // Every action increments LoadedInstallersCounter, so this call feeds the limit
                // checked in OnSceneLoaded.
                action?.Invoke(components[0]);
            }
        }

        /// <summary>
        /// A terrain installer supplies nothing to this container; it only adds to the count.
        /// </summary>
        private void CheckPCTerrainInstaller(PCTerrainInstaller pcTerrainInstaller)
        {
            LoadedInstallersCounter++;
        }

        private void CheckPCWorldInstaller(PCWorldInstaller pcWorldInstaller)
        {
            // Each block below takes the installer's reference only while the cached field is
            // null, and IfNotBound also skips any type this container already binds. The first
            // world installer found therefore supplies every controller.
            if (TerrainGridController == null)
            {
                TerrainGridController = pcWorldInstaller.TerrainGridController;
                Container.BindInstance(pcWorldInstaller.TerrainGridController).IfNotBound();
            }

            if (PathFinding == null)
            {
                PathFinding = pcWorldInstaller.PathFinding;
                Container.BindInstance(pcWorldInstaller.PathFinding).IfNotBound();
            }

            if (CapsuleSpawner == null)
            {
                CapsuleSpawner = pcWorldInstaller.CapsuleSpawner;
                Container.BindInstance(pcWorldInstaller.CapsuleSpawner).IfNotBound();
            }

            if (WorldViewConstructor == null)
            {
                WorldViewConstructor = pcWorldInstaller.WorldViewConstructor;
                Container.BindInstance(pcWorldInstaller.WorldViewConstructor).IfNotBound();
            }

            if (CitizensViewController == null)
            {
                CitizensViewController = pcWorldInstaller.CitizensViewController;
                Container.BindInstance(pcWorldInstaller.CitizensViewController).IfNotBound();
            }

            if (TerrainGridSelectionController == null)
            {
                TerrainGridSelectionController = pcWorldInstaller.TerrainGridSelectionController;
                Container.BindInstance(pcWorldInstaller.TerrainGridSelectionController).IfNotBound();
            }

            if (ClusterDivideSelectionController == null)
            {
                ClusterDivideSelectionController = pcWorldInstaller.ClusterDivideSelectionController;
                Container.BindInstance(pcWorldInstaller.ClusterDivideSelectionController).IfNotBound();
            }

            if (ClusterController == null)
            {
                ClusterController = pcWorldInstaller.ClusterController;
                Container.BindInstance(pcWorldInstaller.ClusterController).IfNotBound();
            }

            if (DepositGroupSelectionController == null)
            {
                DepositGroupSelectionController = pcWorldInstaller.DepositGroupSelectionController;
                Container.BindInstance(pcWorldInstaller.DepositGroupSelectionController).IfNotBound();
            }

            if (PathLinesController == null)
            {
                PathLinesController = pcWorldInstaller.PathLinesController;
                Container.BindInstance(pcWorldInstaller.PathLinesController).IfNotBound();
            }

            if (WorldViewController == null)
            {
                WorldViewController = pcWorldInstaller.WorldViewController;
                Container.BindInstance(pcWorldInstaller.WorldViewController).IfNotBound();
            }

            if (WorldObjectController == null)
            {
                WorldObjectController = pcWorldInstaller.WorldObjectController;
                Container.BindInstance(pcWorldInstaller.WorldObjectController).IfNotBound();
            }

            if (HeatmapController == null)
            {
                HeatmapController = pcWorldInstaller.HeatmapController;
                Container.BindInstance(pcWorldInstaller.HeatmapController).IfNotBound();
            }

            if (TerrainGridFogOfWarController == null)
            {
                TerrainGridFogOfWarController = pcWorldInstaller.TerrainGridFogOfWarController;
                Container.BindInstance(pcWorldInstaller.TerrainGridFogOfWarController).IfNotBound();
            }

            if (StructureInstanceLazyInitializationController == null)
            {
                StructureInstanceLazyInitializationController = pcWorldInstaller.StructureInstanceLazyInitializationController;
                Container.BindInstance(pcWorldInstaller.StructureInstanceLazyInitializationController).IfNotBound();
            }

            if (BirdSpawner == null)
            {
                BirdSpawner = pcWorldInstaller.BirdSpawner;
            }

            if (VideoSettingsExecutor == null)
            {
                VideoSettingsExecutor = pcWorldInstaller.VideoSettingsExecutor;
                // Not bound. It is only queued, so the container injects into its members.
                Container.QueueForInject(VideoSettingsExecutor);
            }

            // Counted on every call, even when all fields were already set and nothing new was
            // bound.
            LoadedInstallersCounter++;
        }

        private void CheckPCUIMonoInstaller(PCUIMonoInstaller pcuiMonoInstaller)
        {
            // The first UI installer found supplies the view; later ones are ignored until PCUI
            // unloads.
            if (BuildingDetailsView == null)
            {
                BuildingDetailsView = pcuiMonoInstaller.BuildingDetailsView;
                Container.BindInstance(BuildingDetailsView).IfNotBound();
            }

            LoadedInstallersCounter++;
        }

        private void OnSceneUnloaded(Scene scene)
        {
            // Scenes are matched by exact name, so a renamed scene would no longer trigger this
            // cleanup.
            if (scene.name == "LevelGenerator")
            {
                Debug.Log("Unbind LevelGenerator");
                LoadedInstallersCounter--;
                TryUnsubscribeSceneUnloaded();
            }

            // Each field is nulled and its binding removed, so the installer found on the next
            // PCWorld load can fill and bind it again.
            if (scene.name == "PCWorld")
            {
                LoadedInstallersCounter--;

                TerrainGridController = null;
                Container.Unbind<PCTerrainGridController>();

                PathFinding = null;
                Container.Unbind<PCPathFinding>();

                CapsuleSpawner = null;
                Container.Unbind<CapsuleSpawner>();

                WorldViewConstructor = null;
                Container.Unbind<PCWorldViewConstructor>();

                CitizensViewController = null;
                Container.Unbind<PCCitizensViewController>();

                TerrainGridSelectionController = null;
                Container.Unbind<PCTerrainGridSelectionController>();

                ClusterDivideSelectionController = null;
                Container.Unbind<PCClusterDivideSelectionController>();

                ClusterController = null;
                Container.Unbind<PCClusterController>();

                DepositGroupSelectionController = null;
                Container.Unbind<PCDepositGroupSelectionController>();

                PathLinesController = null;
                Container.Unbind<PCPathLinesController>();

                WorldViewController = null;
                Container.Unbind<PCWorldViewController>();

                WorldObjectController = null;
                Container.Unbind<PCWorldObjectController>();

                HeatmapController = null;
                Container.Unbind<PCHeatmapController>();

                TerrainGridFogOfWarController = null;
                Container.Unbind<PCTerrainGridFogOfWarController>();

                StructureInstanceLazyInitializationController = null;
                Container.Unbind<PCStructureInstanceLazyInitializationController>();

                // After destruction, this may be the unload that brings the count to zero and
                // removes the handler.
                TryUnsubscribeSceneUnloaded();
            }

            if (scene.name == "PCUI")
            {
                Debug.Log("Unbind PCUI");
                LoadedInstallersCounter--;
                BuildingDetailsView = null;
                Container.Unbind<PCUIBuildingDetailsView>();

                TryUnsubscribeSceneUnloaded();
            }
        }

        private void TryUnsubscribeSceneUnloaded()
        {
            // Example: destroyed with a count of 2, a PCWorld unload leaves 1 and the handler
            // stays; a following PCUI unload makes 0 and it is removed. A count below zero also
            // passes and is reset to 0.
            if (WasDestroyed && LoadedInstallersCounter <= 0)
            {
                LoadedInstallersCounter = 0;
                Debug.Log("Unsubscribe OnSceneUnloaded");
                SceneManager.sceneUnloaded -= OnSceneUnloaded;
            }
        }
    }
}
