// Stand-in for Adventure Creator's API (AC): KickStarter and the managers it hands out, as the game's scripts call them.
// The host (the example or a test) sets their data up.
using System.Collections.Generic;
using UnityEngine;

namespace AC
{
    public static class KickStarter
    {
        public static SpeechManager speechManager = new SpeechManager();
        public static CursorManager cursorManager = new CursorManager();
        public static PlayerInput playerInput = new PlayerInput();
        public static RuntimeInventory runtimeInventory = new RuntimeInventory();
        public static StateHandler stateHandler = new StateHandler();
        public static Player player;
    }

    public class SpeechManager
    {
        public bool allowSpeechSkipping;
        public float screenTimeFactor = 0.1f;
        public bool endScrollBeforeSkip;
        public bool keepTextInBuffer;
    }

    public class CursorManager
    {
        public CursorIcon pointerIcon = new CursorIcon();
        public List<CursorIcon> cursorIcons = new List<CursorIcon>();
    }

    public class CursorIcon
    {
        public int id;
        public Texture texture;

        // No cursor is drawn here, so there is no drawn texture to forget.
        public void ClearCache() { }
    }

    public enum MouseState { Normal, HeldDown }

    public class PlayerInput
    {
        public DragState dragState;
        public MouseState mouseState;
        public Vector2 mousePosition;

        public DragState GetDragState() { return dragState; }
        public MouseState GetMouseState() { return mouseState; }
        public Vector2 GetMousePosition() { return mousePosition; }
    }

    public class RuntimeInventory
    {
        public List<InvItem> localItems = new List<InvItem>();
    }

    public class InvItem
    {
        public string label;
    }

    public class StateHandler
    {
        readonly Music music = new Music();

        public Music GetMusicEngine() { return music; }
    }

    public class Music
    {
        public bool isPlaying;

        public void StopAll(float fadeTime, bool storeCurrentIndex) { isPlaying = false; }
    }
}
