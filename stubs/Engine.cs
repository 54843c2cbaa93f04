// Stand-in for Unity (not Unity itself): the frame loop, scenes, time and input. Engine.Step,
// Engine.Reset, SceneManager.AddScene and the Input setters are the host's part and exist only here.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Every frame here lasts exactly 0.02 s and runs FixedUpdate once, so Time.deltaTime never
        /// changes. In Unity it varies, and FixedUpdate may run zero or several times a frame.
        /// </summary>
        public const float frameTime = 0.02f;

        internal class Coroutine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public int resumeFrame;
            public bool done;

            public void Resume()
            {
                // The yielded value is ignored, so any yield, a WaitForSeconds included, resumes
                // on the next frame; Unity waits out a WaitForSeconds.
                done = owner == null || !routine.MoveNext();
                resumeFrame = frame + 1;
            }
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<(Object target, float time)> destroyQueue = new List<(Object, float)>();
        internal static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        internal static AsyncOperation loading;
        internal static int pendingScene = -1, activeScene = -1, sceneHandle, frame;
        internal static bool building;

        /// <summary>Runs one frame of 0.02 s, in Unity's order.</summary>
        public static void Step()
        {
            frame++;
            Time.time += frameTime;
            Input.keysDown.UnionWith(Input.keysPressed);
            Input.keysPressed.Clear();
            behaviours.RemoveAll(b => b.destroyed);
            foreach (MonoBehaviour b in Running(false)) { b.started = true; b.Send("Start"); }
            foreach (MonoBehaviour b in Running(true)) b.Send("FixedUpdate");
            Rigidbody.Simulate();
            foreach (MonoBehaviour b in Running(true)) b.Send("Update");
            foreach (Coroutine c in coroutines.ToArray()) if (!c.done && c.resumeFrame <= frame) c.Resume();
            coroutines.RemoveAll(c => c.done || c.owner == null);
            loading?.Advance();
            foreach (var entry in destroyQueue.ToArray())
            {
                if (entry.time > Time.time + 0.0001f) continue;
                destroyQueue.Remove(entry);
                if (entry.target is GameObject go) go.DestroyNow();
                else if (entry.target is Component c) { c.gameObject.components.Remove(c); c.destroyed = true; }
            }
            if (pendingScene >= 0) LoadNow();
            Input.keysDown.Clear();
        }

        /// <summary>Destroys every object, kept ones too, and empties the build list.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray()) go.DestroyNow();
            behaviours.Clear();
            coroutines.Clear();
            destroyQueue.Clear();
            scenes.Clear();
            loading = null;
            pendingScene = activeScene = -1;
            Input.keysDown.Clear();
            Input.keysPressed.Clear();
            Input.touchCount = 0;
            Input.mouseButtons.Clear();
        }

        static IEnumerable<MonoBehaviour> Running(bool started)
        {
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (!b.destroyed && b.awoken && b.started == started && b.enabled && b.gameObject.activeInHierarchy) yield return b;
        }

        /// <summary>Gives Awake, in creation order, to every behaviour on an active object that has not had it.</summary>
        internal static void WakeAll()
        {
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (!b.awoken && !b.destroyed && b.gameObject.activeInHierarchy) { b.awoken = true; b.Send("Awake"); }
        }

        static void LoadNow()
        {
            int index = pendingScene;
            pendingScene = -1;
            foreach (GameObject go in objects.ToArray()) if (!go.kept && go.transform.parent == null) go.DestroyNow();
            activeScene = index;
            sceneHandle++;
            building = true;
            try { scenes[index].build(); }
            finally { building = false; }
            WakeAll();
        }

        internal static int SceneIndex(string name) => scenes.FindIndex(s => s.name == name);
    }

    public static class Time
    {
        public static float time;
        public static float deltaTime => Engine.frameTime;
    }

    /// <summary>
    /// Only Escape is defined, unlike Unity's full key list, so Host's key command rejects any
    /// other name.
    /// </summary>
    public enum KeyCode { Escape }

    public static class Input
    {
        internal static readonly HashSet<int> mouseButtons = new HashSet<int>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>(), keysPressed = new HashSet<KeyCode>();

        /// <summary>
        /// The setter is for the host; in Unity touchCount is read-only.
        /// </summary>
        public static int touchCount { get; set; }
        public static bool GetMouseButton(int button) => mouseButtons.Contains(button);
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);

        /// <summary>Host only: holds or releases a mouse button.</summary>
        public static void SetMouseButton(int button, bool held)
        {
            if (held) mouseButtons.Add(button); else mouseButtons.Remove(button);
        }

        /// <summary>Host only: the key reads as pressed during the next frame only.</summary>
        public static void PressKey(KeyCode key) => keysPressed.Add(key);
    }
}

namespace UnityEngine.SceneManagement
{
    using System.Collections.Generic;

    public struct Scene
    {
        internal int handle;
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }

        public GameObject[] GetRootGameObjects()
        {
            var roots = new List<GameObject>();
            foreach (GameObject go in Engine.objects)
                if (go.transform.parent == null && !go.kept && go.sceneHandle == handle) roots.Add(go);
            return roots.ToArray();
        }
    }

    public static class SceneManager
    {
        /// <summary>Host only: appends a scene to the build list; its build index is its position.</summary>
        public static void AddScene(string name, System.Action build) => Engine.scenes.Add((name, build));

        public static void LoadScene(string sceneName) => LoadScene(Engine.SceneIndex(sceneName), sceneName);
        public static void LoadScene(int sceneBuildIndex) => LoadScene(sceneBuildIndex, sceneBuildIndex.ToString());

        static void LoadScene(int index, string asked)
        {
            if (index < 0 || index >= Engine.scenes.Count) Debug.LogError("Scene '" + asked + "' is not in the build list");
            else Engine.pendingScene = index;
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            int index = Engine.SceneIndex(sceneName);
            if (index < 0) { LoadScene(index, sceneName); return null; }
            return Engine.loading = new AsyncOperation { scene = index };
        }

        public static Scene GetActiveScene() => Engine.activeScene < 0 ? default :
            new Scene { handle = Engine.sceneHandle, name = Engine.scenes[Engine.activeScene].name, buildIndex = Engine.activeScene };
    }
}

namespace UnityEngine
{
    public class AsyncOperation
    {
        internal int scene;
        public float progress { get; private set; }
        public bool isDone { get; private set; }
        public bool allowSceneActivation = true;

        /// <summary>Loads 0.3 a frame up to 0.9, where it holds until activation is allowed.</summary>
        internal void Advance()
        {
            // Progress here rises by a fixed 0.3 each frame whatever the scene, unlike Unity,
            // where it follows the actual load.
            if (allowSceneActivation && progress == 0.9f)
            {
                progress = 1f;
                isDone = true;
                Engine.loading = null;
                Engine.pendingScene = scene;
            }
            else progress = Math.Min(progress + 0.3f, 0.9f);
        }
    }
}
