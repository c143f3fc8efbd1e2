/*
 * Stand-in for the Unity engine, not the engine: the loaded scene's objects and the request to load
 * another, which the start carries out after the current frame.
 */
using System.Collections.Generic;

namespace UnityEngine.SceneManagement {
    public static class SceneManager {
        /// <summary>
        /// Every object of the loaded scene, in the order it was made.
        /// </summary>
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static string sceneToLoad;

        public static void LoadScene(string sceneName) {
            sceneToLoad = sceneName;
        }
    }
}
