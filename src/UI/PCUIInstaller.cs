/*
 * Registers the UI's visual definitions, tooltip data, hyperlink manager and tips controller, all
 * assigned in the editor, with a Zenject container through QueueInstance. The tooltip position
 * getter and each executor held by the hyperlink manager are instead only queued for injection.
 * This fills their dependencies without making them resolvable.
 */
using UnityEngine;
using VM;
using Zenject;
namespace PC.UI {
    [CreateAssetMenu(fileName = "PCUIInstaller",menuName = "PCUI/Installers/PCUIInstaller")]
    public class PCUIInstaller : VMObservableScriptableObjectInstaller<PCUIInstaller> {
        #region Editor fields
        [SerializeField]
        private PCUIBasicIconsVisualDefinition BasicIconsVisualDefinition;
        [SerializeField]
        private PCUILabelStatesVisualDefinition LabelStatesVisualDefinition;
        [SerializeField]
        private PCUICitizenNeedsVisualDefinition CitizenNeedsVisualDefinition;
        [SerializeField]
        private PCUIPriorityVisualDefinition PriorityVisualDefinition;
        [SerializeField]
        private PCUICitizenIconsVisualDefinition CitizenIconsVisualDefinition;
        [SerializeField]
        private PCUICommonVisualDefinition CommonVisualDefinition;
        [SerializeField]
        private VMFixedTooltipData FixedTooltipData;
        /// <summary>
        /// Not bound as a service, only queued for injection, so other classes cannot request it
        /// from this container.
        /// </summary>
        [SerializeField]
        private VMFixedTooltipPositionGetter FixedTooltipPositionGetter;
        [SerializeField]
        private PCUIHyperlinkExecutorManager HyperlinkExecutorManager;
        [SerializeField]
        private PCUITipsAndTricksController TpcuiTipsAndTricksController;
        #endregion
        #region Overrides
        public override void InstallBindings() {
            QueueInstance(BasicIconsVisualDefinition);
            QueueInstance(LabelStatesVisualDefinition);
            QueueInstance(CitizenNeedsVisualDefinition);
            QueueInstance(PriorityVisualDefinition);
            QueueInstance(CitizenIconsVisualDefinition);
            QueueInstance(CommonVisualDefinition);
            QueueInstance(FixedTooltipData);
            QueueInstance(HyperlinkExecutorManager);
            QueueInstance(TpcuiTipsAndTricksController);
            Container.QueueForInject(FixedTooltipPositionGetter);
            // Reads HyperlinkExecutorManager's dictionary, so that field must be assigned before
            // InstallBindings runs.
            InstallHyperlinkExecutors();
        }
        #endregion
        #region Helper methods
        private void InstallHyperlinkExecutors() {
            // Only the dictionary's values are used. The destination-type keys play no part in
            // injection here.
            foreach (PCUIHyperlinkExecutor hyperlinkExecutor in HyperlinkExecutorManager.ExecutorByDestinationType.Values) {
                Container.QueueForInject(hyperlinkExecutor);
            }
        }
        #endregion
    }
}
