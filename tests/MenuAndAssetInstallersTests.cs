/*
 * Checks that each installer, run into a fresh container, binds the objects its serialized fields
 * hold, and that earlier bindings survive installers that bind only when nothing is bound yet. The
 * probe subclasses record the container injected into them, so a test can show which container
 * reached an object the installer hands on.
 */
using System;
using System.Collections.Generic;
using PC.Installers;
using PC.PCInput;
using PC.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
using VM;
using Xunit;
using Zenject;
using Object = UnityEngine.Object;

namespace PC.Tests
{
    public class MenuAndAssetInstallersTests : Host
    {
        public class ExecutorProbe : PCUIHyperlinkExecutor
        {
            [Inject] public DiContainer Container;
        }

        public class PositionGetterProbe : VMFixedTooltipPositionGetter
        {
            [Inject] public DiContainer Container;
        }

        public class TooltipContentProbe : VMDescriptiveTooltipContent
        {
            [Inject] public DiContainer Container;
        }

        [Fact]
        public void MainMenuInstallerBindsItsManagersUntilDestroyed()
        {
            var installer = Asset<PCMainMenuInstaller>();
            var container = Run(new DiContainer(), installer);

            // The input manager field is skipped, because what resolves is a copy of it, and that
            // copy is checked below by its name.
            AssertEachFieldResolves(container, installer, "InputManagerPrefab");
            var gameManager = Read<PCGameManager>(installer, "GameManager");
            Assert.Same(gameManager, container.Resolve<IGameManager>());
            Assert.Same(gameManager, container.Resolve<ISerializableRootsProvider>());
            // The container's generic factory must be the very object held in the static
            // GenericFactory.
            Assert.Same(container.Resolve<VMSerializableScriptableObject.VMGenericFactory>(), VMSerializableScriptableObject.GenericFactory);
            Assert.NotNull(container.Resolve<GenericMonoFactory>());
            // Instantiate names the copy after the prefab's game object, which
            // SerializedReferences named after the InputManagerPrefab field, and so gives
            // InputManagerPrefab(Clone).
            Assert.Equal("InputManagerPrefab(Clone)", ((PCInputManager)container.Resolve<IInputManager>()).name);

            // Destroy runs the asset's non-public OnDestroy if it declares one; the test then
            // expects the game manager and the input manager to be unbound.
            Object.Destroy(installer);
            Assert.Throws<InvalidOperationException>(() => container.Resolve<PCGameManager>());
            Assert.Throws<InvalidOperationException>(() => container.Resolve<IInputManager>());
        }

        [Fact]
        public void MainMenuMonoInstallerBindsTheMenuScene()
        {
            SceneManager.LoadScene("MainMenu", Component<PCMainMenuMonoInstaller>().gameObject);
            // The installer is found again through the loaded scene, which is where
            // FindObjectsOfType looks.
            var installer = Object.FindObjectsOfType<PCMainMenuMonoInstaller>()[0];
            var content = installer.gameObject.AddComponent<TooltipContentProbe>();
            // The tooltip content field is swapped for a probe on the same game object, so the
            // test can see which container injected it.
            Replace(installer, "DescriptiveTooltipContent", content);
            var container = Run(new DiContainer(), installer);

            AssertEachFieldResolves(container, installer);
            Assert.Same(container, content.Container);
            // Two resolves of the pool give two different objects, so that binding makes a new
            // pool each time.
            Assert.NotSame(container.Resolve<VMMonoBehaviourPool<PCUIController>>(), container.Resolve<VMMonoBehaviourPool<PCUIController>>());
            var serializationController = container.Resolve<VMSerializationController>();
            Assert.Same(serializationController, container.Resolve<VMSerializationController>());
            // The serialization controller resolves to one cached object that lives on its own
            // game object, not on the installer's.
            Assert.NotSame(installer.gameObject, serializationController.gameObject);
        }

        [Fact]
        public void ScenarioLoaderInstallerBindsItsManagers()
        {
            var installer = Asset<PCScenarioLoaderInstaller>();
            var container = Run(new DiContainer(), installer);

            AssertEachFieldResolves(container, installer);
            Assert.Same(container.Resolve<VMSerializableScriptableObject.VMGenericFactory>(), VMSerializableScriptableObject.GenericFactory);
            Assert.NotNull(container.Resolve<GenericMonoFactory>());
        }

        [Fact]
        public void LoadingScreenInstallerBindsTipsAndInput()
        {
            var installer = Asset<PCLoadingScreenInstaller>();
            var container = Run(new DiContainer(), installer);

            Assert.Same(Read<PCUITipsAndTricksController>(installer, "TpcuiTipsAndTricksController"), container.Resolve<PCUITipsAndTricksController>());
            Assert.Equal("InputManagerPrefab(Clone)", ((PCInputManager)container.Resolve<IInputManager>()).name);
        }

        [Fact]
        public void UIInstallerBindsItsAssetsAndInjectsExecutors()
        {
            var installer = Asset<PCUIInstaller>();
            var executor = ScriptableObject.CreateInstance<ExecutorProbe>();
            // A probe is put into the hyperlink manager's executor dictionary under the quest key,
            // to check that running the installer injects it.
            Read<Dictionary<string, PCUIHyperlinkExecutor>>(Read<Object>(installer, "HyperlinkExecutorManager"), "executorByDestinationType")["quest"] = executor;
            var positionGetter = ScriptableObject.CreateInstance<PositionGetterProbe>();
            Replace(installer, "FixedTooltipPositionGetter", positionGetter);
            var container = Run(new DiContainer(), installer);

            // The swapped-in position getter is skipped here; its probe shows instead that the
            // container injected it.
            AssertEachFieldResolves(container, installer, "FixedTooltipPositionGetter");
            Assert.Same(container, executor.Container);
            Assert.Same(container, positionGetter.Container);
        }

        [Fact]
        public void AnEarlierBindingStaysWhereTheInstallersBindIfNotBound()
        {
            var container = new DiContainer();
            var earlierContent = new GameObject("Earlier").AddComponent<VMDescriptiveTooltipContent>();
            var earlierTooltip = earlierContent.gameObject.AddComponent<VMFixedTooltipController>();
            var earlierStyles = earlierContent.gameObject.AddComponent<PCUITextStylesController>();
            var earlierGameManager = ScriptableObject.CreateInstance<PCGameManager>();
            var earlierAssetDatabase = ScriptableObject.CreateInstance<VMSerializationAssetDatabase>();
            container.BindInstance(earlierContent);
            container.BindInstance(earlierTooltip);
            container.BindInstance(earlierStyles);
            container.BindInstance(earlierGameManager);
            var menuContainer = new DiContainer();
            // The asset database is bound in a container of its own, which only the main menu
            // asset installer runs into.
            menuContainer.BindInstance(earlierAssetDatabase);

            // If a later binding of the same contract stayed, Resolve would find two bindings and
            // throw, so these checks need the installers' bindings to be dropped.
            Run(container, Component<PCMainMenuMonoInstaller>(), Asset<PCScenarioLoaderInstaller>());
            Run(menuContainer, Asset<PCMainMenuInstaller>());

            Assert.Same(earlierContent, container.Resolve<VMDescriptiveTooltipContent>());
            Assert.Same(earlierTooltip, container.Resolve<VMFixedTooltipController>());
            Assert.Same(earlierStyles, container.Resolve<PCUITextStylesController>());
            Assert.Same(earlierGameManager, container.Resolve<PCGameManager>());
            Assert.Same(earlierAssetDatabase, menuContainer.Resolve<VMSerializationAssetDatabase>());
        }
    }
}
