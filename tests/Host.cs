/*
 * Provides the shared base of the installer tests: it makes assets and components with their
 * serialized fields filled, runs installers into a container, and reads or swaps private fields by
 * reflection. Everything made is recorded and destroyed in Dispose, and then every loaded scene is
 * unloaded, so each test starts with no scenes. Tests run one at a time because the loaded scenes
 * live in a static list. Run gives every installer its container before any of them binds, then
 * resolves the roots.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Zenject;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PC.Tests
{
    /// <summary>Plays the host's part as the example does, and unloads and destroys what a test made.</summary>
    public abstract class Host : IDisposable
    {
        /// <summary>
        /// Holds the assets and game objects made through Asset and Component so that Dispose can
        /// destroy them; destroying a game object also destroys its components and children.
        /// </summary>
        private readonly List<Object> made = new List<Object>();

        public class InjectionProbe : ScriptableObject
        {
            [Inject] public DiContainer Container;
        }

        public void Dispose()
        {
            made.ForEach(Object.Destroy);
            // Always unloads index 0, because UnloadScene removes the scene from the list and the
            // rest shift down.
            while (SceneManager.sceneCount > 0)
            {
                SceneManager.UnloadScene(SceneManager.GetSceneAt(0));
            }
        }

        protected T Asset<T>() where T : ScriptableObject
        {
            var asset = ScriptableObject.CreateInstance<T>();
            SerializedReferences.AssignAll(asset);
            made.Add(asset);
            return asset;
        }

        protected T Component<T>(string gameObjectName = "Installers") where T : Component
        {
            var component = new GameObject(gameObjectName).AddComponent<T>();
            SerializedReferences.AssignAll(component);
            made.Add(component.gameObject);
            return component;
        }

        /// <summary>
        /// The installer sits on a game object named after the scene, runs into a child container
        /// of parent, and becomes the scene's only root, so unloading the scene in Dispose destroys
        /// it.
        /// </summary>
        protected static Scene Load<T>(string sceneName, DiContainer parent, out T installer) where T : Component
        {
            installer = new GameObject(sceneName).AddComponent<T>();
            SerializedReferences.AssignAll(installer);
            Run(new DiContainer(parent), installer);
            return SceneManager.LoadScene(sceneName, installer.gameObject);
        }

        protected static DiContainer Run(DiContainer container, params Object[] installers)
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
            return container;
        }

        protected static T Read<T>(Object owner, string fieldName)
        {
            return SerializedReferences.Read<T>(owner, fieldName);
        }

        protected static void Replace(Object owner, string fieldName, Object value)
        {
            owner.GetType().GetField(fieldName, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(owner, value);
        }

        protected static object Resolve(DiContainer container, Type type)
        {
            // Calls the generic Resolve<T> through reflection, because the type is known only at
            // run time.
            return typeof(DiContainer).GetMethod(nameof(DiContainer.Resolve)).MakeGenericMethod(type).Invoke(container, null);
        }

        /// <summary>Each serialized field of the installer but the skipped ones resolves, by its own type, to its value.</summary>
        protected static void AssertEachFieldResolves(DiContainer container, Object installer, params string[] skipped)
        {
            foreach (var field in installer.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                if (field.IsDefined(typeof(SerializeField)) && Array.IndexOf(skipped, field.Name) < 0)
                {
                    Assert.Same(field.GetValue(installer), Resolve(container, field.FieldType));
                }
            }
        }
    }
}
