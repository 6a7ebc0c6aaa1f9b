// Stand-in for the engine's scene manager (UnityEngine.SceneManagement): loads the scenes that the
// host registered with Engine.AddScene, before the next frame's scripts run.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() { return new Scene { name = Engine.SceneName, buildIndex = Engine.SceneIndex }; }

        public static void LoadScene(int sceneBuildIndex) { Engine.Load(sceneBuildIndex); }

        public static void LoadSceneAsync(string sceneName) { Engine.Load(Engine.SceneIndexOf(sceneName)); }
    }
}
