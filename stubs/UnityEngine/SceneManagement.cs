// A plain stand-in for Unity's scene loading (UnityEngine.SceneManagement): the host builds scenes.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // host: the objects of the loaded scene.
        public static readonly List<GameObject> objects = new List<GameObject>();

        // host: the scene asked for, which the host loads after the current frame; null when none.
        public static string requested { get; private set; }

        public static void LoadScene(string sceneName) => requested = sceneName;

        // host: drops the loaded scene's objects and their coroutines before the next scene is built.
        public static void Unload()
        {
            objects.Clear();
            MonoBehaviour.StopAll();
            requested = null;
        }
    }
}
