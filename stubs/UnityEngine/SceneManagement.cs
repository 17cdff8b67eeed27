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
        public string path => "Assets/Scenes/" + name + ".unity";
        public bool isLoaded => name != null && name == Engine.activeScene;
        public bool IsValid() => name != null;
        public int rootCount => GetRootGameObjects().Length;
        public GameObject[] GetRootGameObjects() => Engine.roots.FindAll(g => !g.dontDestroy && !g.destroyed).ToArray();
        public static bool operator ==(Scene a, Scene b) => a.name == b.name;
        public static bool operator !=(Scene a, Scene b) => a.name != b.name;
        public override bool Equals(object o) => o is Scene s && s == this;
        public override int GetHashCode() => name?.GetHashCode() ?? 0;
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone => true;
        public float progress => 1f;
        public bool allowSceneActivation { get; set; } = true;
        public int priority { get; set; }
    }

    public static class SceneManager
    {
        public static int sceneCount => 1;
        public static int sceneCountInBuildSettings => Engine.scenes.Count;
        public static Scene GetActiveScene() => new Scene(Engine.activeScene, Engine.activeSceneIndex);
        public static Scene GetSceneByName(string name) { int i = Engine.scenes.FindIndex(s => s.name == name); return i < 0 ? default : new Scene(name, i); }
        public static Scene GetSceneAt(int index) => GetActiveScene();
        /// <summary>At the end of this frame: objects not kept by DontDestroyOnLoad are destroyed, the
        /// scene's builder runs, then OnLevelWasLoaded(index). An unknown name prints an error then.</summary>
        public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName ?? "";
        public static void LoadScene(string sceneName, LoadSceneMode mode) => LoadScene(sceneName);
        public static void LoadScene(int sceneBuildIndex)
        {
            if (sceneBuildIndex >= 0 && sceneBuildIndex < Engine.scenes.Count) LoadScene(Engine.scenes[sceneBuildIndex].name);
            else EngineHost.Print("error: Cannot load scene: Invalid scene index " + sceneBuildIndex);
        }
        public static AsyncOperation LoadSceneAsync(string sceneName) { LoadScene(sceneName); return new AsyncOperation(); }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) => LoadSceneAsync(sceneName);
        public static AsyncOperation LoadSceneAsync(int index) { LoadScene(index); return new AsyncOperation(); }
        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        public static event Action<Scene> sceneUnloaded;
        public static event Action<Scene, Scene> activeSceneChanged;
        internal static void RaiseLoaded()
        {
            Time.levelLoadTime = Time.timeD;
            try { sceneLoaded?.Invoke(GetActiveScene(), LoadSceneMode.Single); } catch (Exception e) { Engine.LogException(e); }
        }
    }
}
