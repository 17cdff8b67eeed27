// Part of the plain stand-in for the Unity engine: UnityEngine.SceneManagement. A scene is a
// builder the host registered (EngineHost.RegisterScene); LoadScene takes effect at the end of
// the frame.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        internal Scene(string name, int index) { this.name = name; buildIndex = index; }
        public string name { get; }
        public int buildIndex { get; }
        public static bool operator ==(Scene a, Scene b) => a.name == b.name;
        public static bool operator !=(Scene a, Scene b) => a.name != b.name;
        public override bool Equals(object o) => o is Scene s && s == this;
        public override int GetHashCode() => name?.GetHashCode() ?? 0;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene(Engine.activeScene, Engine.activeSceneIndex);
        /// <summary>At the end of this frame: objects not kept by DontDestroyOnLoad are destroyed, the
        /// scene's builder runs, then OnLevelWasLoaded(index). An unknown name prints an error then.</summary>
        public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName ?? "";
        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        internal static void RaiseLoaded()
        {
            Time.levelLoadTime = Time.timeD;
            try { sceneLoaded?.Invoke(GetActiveScene(), LoadSceneMode.Single); } catch (Exception e) { Engine.LogException(e); }
        }
    }
}
