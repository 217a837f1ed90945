// Stand-in for Unity's UnityEngine.SceneManagement and UnityEngine.Events: scenes are built by the
// builders that the host registers in Host.sceneBuilders (none registered: an empty scene).
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var operation = new AsyncOperation();
            Host.LoadAtEndOfFrame(sceneName, operation);
            return operation;
        }

        public static void LoadScene(string sceneName) { Host.LoadAtEndOfFrame(sceneName, null); }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
}
