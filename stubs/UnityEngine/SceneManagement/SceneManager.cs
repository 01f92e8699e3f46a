// Stand-in for Unity's SceneManager: the loaded scenes, loaded and unloaded by the host.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        private static readonly List<Scene> LoadedScenes = new List<Scene>();

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static event Action<Scene> sceneUnloaded;

        public static int sceneCount => LoadedScenes.Count;

        public static Scene GetSceneAt(int index)
        {
            return LoadedScenes[index];
        }

        /// <summary>
        /// Always adds the scene to those already loaded and reports Additive, whereas Unity's
        /// LoadScene by name defaults to Single and unloads the others.
        /// </summary>
        public static Scene LoadScene(string sceneName, params GameObject[] rootGameObjects)
        {
            var scene = new Scene(sceneName, rootGameObjects) { isLoaded = true };
            LoadedScenes.Add(scene);
            sceneLoaded?.Invoke(scene, LoadSceneMode.Additive);
            return scene;
        }

        public static void UnloadScene(Scene scene)
        {
            foreach (var root in scene.GetRootGameObjects())
            {
                Object.Destroy(root);
            }

            scene.isLoaded = false;
            LoadedScenes.Remove(scene);
            sceneUnloaded?.Invoke(scene);
        }
    }
}
