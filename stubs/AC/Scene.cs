// Stand-in for Adventure Creator's API (AC): the components of a scene (hotspots, conversations, sounds, characters), as the game's scripts call them.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Playables;

namespace AC
{
    public class Hotspot : MonoBehaviour
    {
        bool isOn = true;

        public void TurnOn() { isOn = true; }
        public void TurnOff() { isOn = false; }
        public bool IsOn() { return isOn; }
    }

    public class ButtonDialog
    {
        public int ID;
        public bool isOn, isLocked, hasBeenChosen;
    }

    public class Conversation : MonoBehaviour
    {
        public List<ButtonDialog> options = new List<ButtonDialog>();

        public ButtonDialog GetOptionWithID(int id) { return options.FirstOrDefault(option => option.ID == id); }

        // A locked option keeps its state.
        public void SetOptionState(int id, bool flag, bool isLocked)
        {
            ButtonDialog option = GetOptionWithID(id);
            if (option != null && !option.isLocked)
            {
                option.isOn = flag;
                option.isLocked = isLocked;
            }
        }
    }

    public class Sound : MonoBehaviour
    {
        public float volume = 1f;
        public bool isPlaying;

        /// <summary>
        /// Play only sets a flag here and no sound is heard; Adventure Creator's Sound plays audio
        /// through Unity.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void SetVolume(float newVolume) { volume = newVolume; }
    }

    public class Char : MonoBehaviour { }

    public class Player : Char
    {
        public bool lockScale;
    }

    public class CharacterAnimation2DShot : PlayableAsset { }
}
