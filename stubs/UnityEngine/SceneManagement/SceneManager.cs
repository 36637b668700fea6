// A stand-in for the Unity engine's scene management, not the engine itself: a load asked for takes
// effect at the end of the current frame, and the build list is the one the host registered.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(string name, int buildIndex)
        {
            this.name = name;
            this.buildIndex = buildIndex;
        }

        public string name { get; }
        public int buildIndex { get; }
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => EngineHost.RequestLoad(sceneName);

        public static void LoadScene(int sceneBuildIndex) => EngineHost.RequestLoad(sceneBuildIndex);

        public static Scene GetActiveScene() => EngineHost.ActiveScene;
    }
}
