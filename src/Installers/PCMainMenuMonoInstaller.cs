/*
 * Binds main menu scene objects into the scene container. The sound and region navigation
 * controllers are single instances, and the tooltip and text style objects are bound only when not
 * already bound. An open generic pool type is created fresh on every request, and one
 * VMSerializationController lives on its own new GameObject.
 */
using PC.UI;
using TextLinks;
using VM;
using Zenject;
using Belvovan.Audio;
using UnityEngine;

namespace PC.Installers
{
    /// <summary>
    /// Main menu of the game.
    /// </summary>
    public class PCMainMenuMonoInstaller : MonoInstaller
    {
        [SerializeField]
        private VMDescriptiveTooltipContent DescriptiveTooltipContent;

        [SerializeField]
        private VMFixedTooltipController TooltipController;

        [SerializeField]
        private JHSoundManager JHSoundManager;

        [SerializeField] 
        private PCUIRegionNavigationController RegionNavigationController;

        [SerializeField] 
        private PCUITextStylesController TextStylesController;

        public override void InstallBindings()
        {
            Container.BindInstance(JHSoundManager).AsSingle();

            Container.BindInstance(RegionNavigationController).AsSingle();

            Container.BindInstance(DescriptiveTooltipContent).IfNotBound();
            Container.BindInstance(TooltipController).IfNotBound();
            Container.BindInstance(TextStylesController).IfNotBound();

            Container.Bind(typeof(VMMonoBehaviourPool<>)).FromNew().AsTransient();
            Container.Bind<VMSerializationController>().FromNewComponentOnNewGameObject().AsSingle();

            // Queued so the container fills the tooltip content's own injected members during its
            // inject pass, whether or not the IfNotBound binding above took effect.
            Container.QueueForInject(DescriptiveTooltipContent);
        }
    }
}
