// Stands in for UnityEngine.SceneManagement.SceneManager: the active scene, and loading another at the end of the frame.
namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Scene loading. LoadScene takes effect at the end of the current frame; scenes are those the host registered.
    /// </summary>
    public static class SceneManager
    {
        public static int sceneCount => Runtime.s_activeScene.IsValid() ? 1 : 0;

        public static Scene GetActiveScene() => Runtime.s_activeScene;

        public static Scene GetSceneAt(int index) => Runtime.s_activeScene;

        public static void LoadScene(string sceneName)
        {
            Runtime.s_pendingScene = sceneName;
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            Runtime.s_pendingScene = sceneBuildIndex >= 0 && sceneBuildIndex < Runtime.s_sceneNames.Count ? Runtime.s_sceneNames[sceneBuildIndex] : "#" + sceneBuildIndex;
        }
    }
}
