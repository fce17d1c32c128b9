// Stand-in for Unity's SceneManager: a load destroys the scene's objects but the
// DontDestroyOnLoad ones, sets the active scene's name and raises sceneLoaded. Scenes hold no
// objects of their own: scripts find or create what they need.
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() { return new Scene { name = Engine.sceneName }; }

        /// <summary>Progress climbs to 0.9 and waits there while allowSceneActivation is false.</summary>
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var op = new AsyncOperation { scene = sceneName };
            Engine.loads.Add(op);
            return op;
        }
    }
}
