/*
 * Holds Inspector-assigned references to the world scene's terrain, pathfinding, view, selection
 * and spawner components and exposes each through a read-only property. InstallBindings does not
 * bind those components; it only registers three factories with the Zenject container. When the
 * installer is destroyed, it clears every binding in its container and nulls the component fields.
 */
using PC.TerrainGrid;
using PC.UI;
using PC.WorldView;
using PC.WorldView.Birds;
using UnityEngine;
using UnityEngine.Serialization;
using Zenject;

namespace PC.Installers
{
    public class PCWorldInstaller : MonoInstaller
    {
        [SerializeField] private PCTerrainGridController terrainGridController;

        public PCTerrainGridController TerrainGridController => terrainGridController;

        [SerializeField] private PCPathFinding pathFinding;

        public PCPathFinding PathFinding => pathFinding;

        [SerializeField] private PCWorldViewConstructor worldViewConstructor;

        public PCWorldViewConstructor WorldViewConstructor => worldViewConstructor;

        [SerializeField] private PCCitizensViewController citizensViewController;

        public PCCitizensViewController CitizensViewController => citizensViewController;
        
        [SerializeField] private PCTerrainGridSelectionController terrainGridSelectionController;

        public PCTerrainGridSelectionController TerrainGridSelectionController => terrainGridSelectionController;

        [SerializeField] private PCDepositGroupSelectionController depositGroupSelectionController;

        public PCDepositGroupSelectionController DepositGroupSelectionController => depositGroupSelectionController;

        [SerializeField] private PCClusterDivideSelectionController clusterDivideSelectionController;

        public PCClusterDivideSelectionController ClusterDivideSelectionController => clusterDivideSelectionController;

        [SerializeField] private PCPathLinesController pathLinesController;

        public PCPathLinesController PathLinesController => pathLinesController;

        [SerializeField] private PCWorldViewController worldViewController;

        public PCWorldViewController WorldViewController => worldViewController;

        [SerializeField] private PCWorldObjectController worldObjectController;

        public PCWorldObjectController WorldObjectController => worldObjectController;

        [SerializeField] private PCClusterController clusterController;

        public PCClusterController ClusterController => clusterController;

        [SerializeField] private PCHeatmapController heatmapController;
        
        public PCHeatmapController HeatmapController =>
            heatmapController;

        [SerializeField] private CapsuleSpawner capsuleSpawner;

        public CapsuleSpawner CapsuleSpawner => capsuleSpawner;
        
        /// <summary>
        /// Unity loads data saved under the field name fogOfWarViewController into this field, so
        /// scenes and prefabs serialized with that name keep their reference.
        /// </summary>
        [FormerlySerializedAs("fogOfWarViewController")]
        [SerializeField] private PCTerrainGridFogOfWarController terrainGridFogOfWarController;

        public PCTerrainGridFogOfWarController TerrainGridFogOfWarController =>
            terrainGridFogOfWarController;

        [SerializeField] private PCStructureInstanceLazyInitializationController structureInstanceLazyInitializationController;

        public PCStructureInstanceLazyInitializationController StructureInstanceLazyInitializationController =>
            structureInstanceLazyInitializationController;
        [SerializeField] private PCBirdSpawner birdSpawner;

        public PCBirdSpawner BirdSpawner => birdSpawner;
        
        [SerializeField] private PCVideoSettingsExecutor videoSettingsExecutor;

        public PCVideoSettingsExecutor VideoSettingsExecutor =>
            videoSettingsExecutor;
        public override void InstallBindings()
        {
            // Factory that takes a string and returns a PCWorldViewStructure; FromFactory passes
            // each Create call to a PCWorldViewStructure.Factory instance that the container
            // builds.
            Container.BindFactory<string, PCWorldViewStructure, PCWorldViewStructure.Factory>().FromFactory<PCWorldViewStructure.Factory>();
            // Same pattern with two arguments, a PCBillboardLabel and a Transform, producing a
            // PCBillboardLabel.
            Container.BindFactory<PCBillboardLabel, Transform, PCBillboardLabel, PCBillboardLabel.Factory>()
                .FromFactory<PCBillboardLabel.Factory>();
            // Takes no arguments; FromNew constructs each highlight controller through the
            // container with new, so its constructor dependencies are injected.
            Container.BindFactory<PCWorldViewRangesHighlightController, PCWorldViewRangesHighlightController.Factory>()
                .FromNew();
        }

        /// <summary>
        /// A temporary measure to avoid errors when the scene restarts.
        /// </summary>
        private void OnDestroy()
        {//Временное решение, чтобы избежать ошибок при перезапуске сцены
            // UnbindAll removes every binding in this container, not only the three factories
            // added above, so nothing registered in it can be resolved from it afterwards.
            Container.UnbindAll();

            // Clearing the fields drops this installer's references to the scene components, so
            // they are no longer reachable through it once the scene is gone.
            terrainGridController = null;
            pathFinding = null;
            worldViewConstructor = null;
            citizensViewController = null;
            terrainGridSelectionController = null;
            depositGroupSelectionController = null;
            clusterDivideSelectionController = null;
            pathLinesController = null;
            worldViewController = null;
            worldObjectController = null;
            clusterController = null;
            heatmapController = null;
            capsuleSpawner = null;
            terrainGridFogOfWarController = null;
            structureInstanceLazyInitializationController = null;
            birdSpawner = null;
            videoSettingsExecutor = null;
        }
    }
}
