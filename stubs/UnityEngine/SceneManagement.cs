// A stand-in for the Unity engine, not Unity itself: scene loading by build index. The host
// registers a builder for each index; a load runs it at the start of the next frame.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        public static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
        internal static int? pending;
        internal static Scene active;

        public static void LoadScene(int sceneBuildIndex) => pending = sceneBuildIndex;
        public static Scene GetActiveScene() => active;
    }
}
