// Stand-in for Unity's scene manager (UnityEngine.SceneManagement): asynchronous loads, which the
// engine stand-in advances frame by frame.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static AsyncOperation LoadSceneAsync(string sceneName) => Engine.LoadAsync(sceneName);
    }
}
