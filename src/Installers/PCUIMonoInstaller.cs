/*
 * Registers the UI scene's Inspector-assigned components with the Zenject container so other
 * objects can receive them by injection, and removes those registrations when the scene named PCUI
 * unloads. InstallBindings subscribes OnSceneUnloaded to the static SceneManager.sceneUnloaded
 * event. It then adds a MonoBehaviour factory and a transient open-generic pool binding, binds
 * each component instance only if its contract has no binding yet, and queues four of them for
 * injection. OnSceneUnloaded later detaches itself, clears the fields and unbinds the same
 * component contracts. On a reload, a new InstallBindings can then register fresh instances
 * instead of being skipped by IfNotBound.
 */
using PC.WorldView;
using UnityEngine;
using Zenject;
using UnityEngine.SceneManagement;
using VM;
using PC.UI;

namespace PC.Installers
{
    /// <summary>
    /// Scene installer whose serialized fields are assigned in the Inspector; those object
    /// references are the instances that InstallBindings hands to the container.
    /// </summary>
    public class PCUIMonoInstaller : MonoInstaller
    {
        [SerializeField] private PCUIController UIController;
        [SerializeField] private PCUIRegionNavigationController UIRegionNavigationController;
        [SerializeField] private PCUICursorSimulator CursorSimulator;
        [SerializeField] private PCUIGamepadCursor GamepadCursor;

        [SerializeField] private PCUIBillboardsView BillboardsView;

        [SerializeField] private PCUIBuildingsToolbarView _BuildingsToolbarView;

        public PCUIBuildingsToolbarView BuildingsToolbarView => _BuildingsToolbarView;

        [SerializeField] private PCUIBuildingDetailsView buildingDetailsView;

        public PCUIBuildingDetailsView BuildingDetailsView => buildingDetailsView;
        [SerializeField]
        private PCUIBlockingOverlay BlockingOverlay;
        [SerializeField] private PCUIBackgroundBlurController BackgroundBlurController;
        [SerializeField] private PCUITribesRelationsView TribeRelationsView;
        [SerializeField] private PCUITribesInfoAndRelationsView NewTribeRelationsView;
        [SerializeField] private PCUITribeWindow TribeWindow;
        [SerializeField] private VMDescriptiveTooltipContent DescriptiveTooltipContent;
        [SerializeField] private VMFixedTooltipController TooltipController;
        [SerializeField] private PCUIBottomLeftToolbar NotifiactionToolbar;
        [SerializeField] private PCUIClustersView ClusterView;
        [SerializeField] private PCUILawTreeManager LawTreeManager;
        [SerializeField] private PCUITechTreeManager TechTreeManager;

        [SerializeField] private PCUITextStylesController TextStylesController;

        [SerializeField] private PCUIBottomToolbarController BottomToolbarController;
        
        [SerializeField] private PCUIEventShowQuestsView EventShowQuestsView;
        [SerializeField] private PCUIEventShowQuestInstanceView EventShowQuestInstanceView;
        [SerializeField] private PCUIEventSelectQuestInstance EventSelectQuestInstance;

        [SerializeField] private VMEventVoid EventShowQuestOnToolbarToggle;

        public override void InstallBindings()
        {
            // Removing before adding keeps a single subscription if InstallBindings runs again on
            // this instance. Because the event is static, the subscription also keeps this
            // installer referenced until OnSceneUnloaded removes it.
            SceneManager.sceneUnloaded -= OnSceneUnloaded;
            SceneManager.sceneUnloaded += OnSceneUnloaded;

            // Registers a factory for MonoBehaviour instances; consumers inject GenericMonoFactory
            // and call Create on it.
            Container.BindFactory<MonoBehaviour, GenericMonoFactory>();
            
            // Open generic binding: any closed VMMonoBehaviourPool<T> that is requested is built
            // with new, and AsTransient gives each injection point its own pool instead of a
            // shared one.
            Container.Bind(typeof(VMMonoBehaviourPool<>)).FromNew().AsTransient();

            // IfNotBound skips any contract that already has a binding, so an earlier registration
            // wins. The UI controller is registered under the IUIController interface rather than
            // its concrete type, which is why the unload handler unbinds IUIController.
            Container.BindInstance<IUIController>(UIController).IfNotBound();
            // The remaining components are registered under their own concrete types.
            Container.BindInstance(UIRegionNavigationController).IfNotBound();
            Container.BindInstance(CursorSimulator).IfNotBound();
            Container.BindInstance(GamepadCursor).IfNotBound();
            Container.BindInstance(BackgroundBlurController).IfNotBound();
            Container.BindInstance(BillboardsView).IfNotBound();
            Container.BindInstance(DescriptiveTooltipContent).IfNotBound();
            Container.BindInstance(TooltipController).IfNotBound();
            Container.BindInstance(BlockingOverlay).IfNotBound();
            Container.BindInstance(TribeRelationsView).IfNotBound();
            Container.BindInstance(NewTribeRelationsView).IfNotBound();
            Container.BindInstance(NotifiactionToolbar).IfNotBound();
            Container.BindInstance(TribeWindow).IfNotBound();
            Container.BindInstance(ClusterView).IfNotBound();
            Container.BindInstance(LawTreeManager).IfNotBound();
            Container.BindInstance(TechTreeManager).IfNotBound();
            Container.BindInstance(BuildingsToolbarView).IfNotBound();
            Container.BindInstance(BottomToolbarController).IfNotBound();
            Container.BindInstance(TextStylesController).IfNotBound();
            Container.BindInstance(EventShowQuestsView).IfNotBound();
            Container.BindInstance(EventShowQuestInstanceView).IfNotBound();

            
            // QueueForInject has the container fill these four instances' injected members during
            // its initial injection pass.
            Container.QueueForInject(BackgroundBlurController);
            Container.QueueForInject(DescriptiveTooltipContent);
            Container.QueueForInject(BlockingOverlay);
            Container.QueueForInject(EventShowQuestsView);
        }

        /// <summary>
        /// Runs for every scene that unloads but acts only on the one named PCUI; for any other
        /// scene nothing changes and the handler stays subscribed.
        /// </summary>
        private void OnSceneUnloaded(Scene scene)
        {
            if (scene.name == "PCUI")
            {
                // Detaching first makes the cleanup run once and releases the static event's
                // reference to this installer.
                SceneManager.sceneUnloaded -= OnSceneUnloaded;
            
                // Each field is cleared and its contract unbound, so the container no longer hands
                // out the unloaded scene's objects. This also means a later InstallBindings is not
                // blocked by IfNotBound.
                UIController = null;
                Container.Unbind<IUIController>();
                UIRegionNavigationController = null;
                Container.Unbind<PCUIRegionNavigationController>();
                CursorSimulator = null;
                Container.Unbind<PCUICursorSimulator>();
                GamepadCursor = null;
                Container.Unbind<PCUIGamepadCursor>();
                BackgroundBlurController = null;
                Container.Unbind<PCUIBackgroundBlurController>();
                BillboardsView = null;
                Container.Unbind<PCUIBillboardsView>();
                DescriptiveTooltipContent = null;
                Container.Unbind<VMDescriptiveTooltipContent>();
                TooltipController = null;
                Container.Unbind<VMFixedTooltipController>();
                BlockingOverlay = null;
                Container.Unbind<PCUIBlockingOverlay>();
                TribeRelationsView = null;
                Container.Unbind<PCUITribesRelationsView>();
                NewTribeRelationsView = null;
                Container.Unbind<PCUITribesInfoAndRelationsView>();
                NotifiactionToolbar = null;
                Container.Unbind<PCUIBottomLeftToolbar>();
                TribeWindow = null;
                Container.Unbind<PCUITribeWindow>();
                ClusterView = null;
                Container.Unbind<PCUIClustersView>();
                LawTreeManager = null;
                Container.Unbind<PCUILawTreeManager>();
                TechTreeManager = null;
                Container.Unbind<PCUITechTreeManager>();
                _BuildingsToolbarView = null;
                Container.Unbind<PCUIBuildingsToolbarView>();
                BottomToolbarController = null;
                Container.Unbind<PCUIBottomToolbarController>();
                TextStylesController = null;
                Container.Unbind<PCUITextStylesController>();
                BackgroundBlurController = null;
                Container.Unbind<PCUIBackgroundBlurController>();
                EventShowQuestInstanceView = null;
                Container.Unbind<PCUIEventShowQuestInstanceView>();
                EventShowQuestsView = null;
                Container.Unbind<PCUIEventShowQuestsView>();
                DescriptiveTooltipContent = null;
                Container.Unbind<VMDescriptiveTooltipContent>();
                BlockingOverlay = null;
                Container.Unbind<PCUIBlockingOverlay>();
                EventShowQuestsView = null;
                Container.Unbind<PCUIEventShowQuestsView>();
            }
        }
    }
}
