/*
 * Sets up Zenject bindings for the loading screen. The tips controller goes to QueueInstance.
 * IInputManager is bound to one PCInputManager, reused from the scene when one exists and
 * otherwise created from the prefab.
 */
using JetBrains.Annotations;
using PC.PCInput;
using UnityEngine;
using VM;
using Zenject;
namespace PC.UI {
    [UsedImplicitly]
    [CreateAssetMenu(
        fileName = "PCLoadingScreenInstaller",
        menuName = "PC/Installers/PCLoadingScreenInstaller")]
    public class PCLoadingScreenInstaller : VMObservableScriptableObjectInstaller<PCLoadingScreenInstaller> {
        #region Editor fields
        [SerializeField]
        [UsedImplicitly]
        private PCUITipsAndTricksController TpcuiTipsAndTricksController;
        /// <summary>
        /// Used only when the scene search finds no PCInputManager. The prefab must carry a
        /// PCInputManager component for FromComponentInNewPrefab to resolve.
        /// </summary>
        [SerializeField]
        [UsedImplicitly]
        private PCInputManager InputManagerPrefab;
        #endregion
        #region Overrides
        public override void InstallBindings() {
            QueueInstance(TpcuiTipsAndTricksController);
            BindInputManager();
        }
        #endregion
        #region Helper methods
        ///<summary>Bind the first found InputManager in the scence or if it doesn't exist, then
        ///instantiate the prefab one</summary>
        private void BindInputManager() {
            // FindObjectsOfType skips inactive objects by default, so a disabled manager counts as
            // absent and a new one is made from the prefab.
            PCInputManager[] managersInScene = FindObjectsOfType<PCInputManager>();
            if (managersInScene.Length == 0) {
                // AsCached with NonLazy creates the prefab instance once while the container
                // initializes, and every IInputManager request gets that same object.
                Container.Bind<IInputManager>()
                    .To<PCInputManager>()
                    .FromComponentInNewPrefab(InputManagerPrefab)
                    .AsCached()
                    .NonLazy();
            }
            else {
                // Duplicates are only logged. Binding still goes ahead with element 0.
                if (managersInScene.Length > 1) {
                    Debug.LogError(
                        $"There are {managersInScene.Length} components of type {nameof(PCInputManager)} in the scene! This should not be possible.");
                }

                Container.Bind<IInputManager>()
                    .To<PCInputManager>()
                    .FromInstance(managersInScene[0])
                    .AsCached()
                    .NonLazy();
            }
        }
        #endregion
    }
}
