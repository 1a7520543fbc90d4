// Stand-in for Unity's UnityEngine.SceneManagement: loads a build index through the host's loop
// (Host.cs), at once or over a few frames. Not Unity itself.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Host.sceneToLoad = sceneBuildIndex;

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            var operation = new AsyncOperation { scene = sceneBuildIndex };
            Host.loading.Add(operation);
            return operation;
        }
    }
}
