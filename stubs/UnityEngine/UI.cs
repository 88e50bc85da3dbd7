// Stand-in for Unity's API: UnityEngine.UI, UnityEngine.EventSystems, UnityEngine.SceneManagement, UnityEngine.Timeline and UnityEngine.Playables, as the game's scripts call them.
using System;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Button : Behaviour { }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IPointerEnterHandler { void OnPointerEnter(PointerEventData eventData); }

    public interface IPointerExitHandler { void OnPointerExit(PointerEventData eventData); }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        /// <summary>
        /// The scene switches at once here; Unity's LoadScene completes on the next frame, so old
        /// objects still run for the rest of the current one.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex) { Host.Load(sceneBuildIndex); }

        public static Scene GetActiveScene() { return new Scene { name = Host.scenes[Host.activeScene] }; }
    }
}

namespace UnityEngine.Playables
{
    public class PlayableAsset : ScriptableObject { }
}

namespace UnityEngine.Timeline
{
    public class TrackAsset : Playables.PlayableAsset { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class TrackClipType : Attribute
    {
        public readonly Type inspectedType;
        public TrackClipType(Type clipClass) { inspectedType = clipClass; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class TrackBindingType : Attribute
    {
        public readonly Type type;
        public TrackBindingType(Type type) { this.type = type; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class TrackColor : Attribute
    {
        public readonly Color color;
        public TrackColor(float r, float g, float b) { color = new Color(r, g, b); }
    }
}
