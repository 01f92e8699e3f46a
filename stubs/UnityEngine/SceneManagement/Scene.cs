// Stand-in for Unity's Scene: a named set of root game objects.
namespace UnityEngine.SceneManagement
{
    public class Scene
    {
        private readonly GameObject[] rootGameObjects;

        internal Scene(string name, GameObject[] rootGameObjects)
        {
            this.name = name;
            this.rootGameObjects = rootGameObjects;
        }

        public string name { get; }

        public bool isLoaded { get; internal set; }

        public GameObject[] GetRootGameObjects()
        {
            return rootGameObjects;
        }
    }
}
