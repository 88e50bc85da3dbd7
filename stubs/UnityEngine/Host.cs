// Stand-in for the Unity editor's play mode: it holds the host's data (scene objects, tags, the scene list)
// and plays Unity's frames: Awake when a behaviour is added, Start once, then Update each frame, for enabled behaviours.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly List<string> tags = new List<string> { "Untagged" };
        public static readonly List<string> scenes = new List<string>();
        public static int activeScene;

        internal static void Call(Component component, string method)
        {
            component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new System.Type[0], null)?.Invoke(component, null);
        }

        /// <summary>
        /// Only Start and Update are called here; Unity also sends OnEnable, LateUpdate and other
        /// messages, which no behaviour receives in this stub.
        /// </summary>
        public static void Frame(float deltaTime, KeyCode[] keysDown = null, KeyCode[] keysUp = null)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Input.keysDown = new HashSet<KeyCode>(keysDown ?? new KeyCode[0]);
            Input.keysUp = new HashSet<KeyCode>(keysUp ?? new KeyCode[0]);
            List<MonoBehaviour> behaviours = objects.SelectMany(go => go.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => b.enabled && !b.started && !b.gameObject.destroyed))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in behaviours.Where(b => b.enabled && b.started && !b.gameObject.destroyed))
                Call(behaviour, "Update");
            Input.keysDown.Clear();
            Input.keysUp.Clear();
        }

        internal static void Load(int sceneIndex)
        {
            foreach (GameObject go in objects.Where(go => !Root(go).keptOnLoad).ToList())
            {
                go.destroyed = true;
                objects.Remove(go);
            }
            activeScene = sceneIndex;
        }

        static GameObject Root(GameObject go)
        {
            return go.transform.parent == null ? go : Root(go.transform.parent.gameObject);
        }

        public static void Reset()
        {
            objects.Clear();
            tags.RemoveRange(1, tags.Count - 1);
            scenes.Clear();
            activeScene = 0;
            Time.time = 0f;
        }
    }
}
