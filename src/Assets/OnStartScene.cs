/*
 * Sets up the game's on-screen state when a scene loads, then each frame runs a timed autosave and
 * the F1–F5 help overlays. Awake records the active scene name and runs the scene setup and then
 * the autosave setup. Start applies the demo menu and resets the cursor. Update reads the autosave
 * and menu-desktop global flags every frame and compares elapsed time against two timestamps
 * shared with InitAutosave. It runs the autosave action lists, writes the autosave slot, and then
 * hands over to keys for help-sprite and demo-intro input.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using AC;

namespace Ralvanor
{
    public class OnStartScene : MonoBehaviour
    {
        /// <summary>
        /// Active scene name captured in Awake; Update, InitScene and keys all branch on it.
        /// </summary>
        String sceneName = "";
        float oldTimeAutosave, oldTimeDisplay;
        ActionListAsset actionListRunning;
        ActionListAsset actionListFinished;
        

        /// <summary>
        /// delayBetweenAutosaves stays 0 until InitAutosave runs with autosave on, and Update
        /// treats that 0 as "not yet set up"; the two hasPassed values are recomputed each frame
        /// from the timestamps.
        /// </summary>
        float hasPassedSinceLastAutosave, hasPassedSinceLastDisplay, delayBetweenAutosaves, discardDelay;

        void Awake()
        {
            Scene scene = SceneManager.GetActiveScene();
            sceneName = scene.name;
            InitScene();
            InitAutosave();
        }

        void Start()
        {
            if (GlobalVariables.GetBooleanValue((int)Constants.GlobalVar.IsDemo, true))
                MenuManager.switchMenuForDemo();
            CursorManager.switchCursorBackToNormal();
        }

        void Update() {
            bool autosaveEnabled = GlobalVariables.GetBooleanValue((int)Constants.GlobalVar.AutosaveActivated,true);
            bool isMenuDesktop = GlobalVariables.GetBooleanValue((int)Constants.GlobalVar.IsMenuDesktop, true);
            // Covers autosave being switched on after Awake: the delay is still 0, so the timers
            // and action lists are set up now and the interval starts from this frame.
            if (autosaveEnabled && delayBetweenAutosaves == 0f)
                InitAutosave();
        	// Autosave is skipped in scenes whose name starts with "s0_" and while the desktop
        	// menu flag is set. The timestamps keep their old values meanwhile, so an autosave can
        	// fire on the first eligible frame afterwards.
        	if (autosaveEnabled && sceneName.Substring(0, 3) != "s0_" && !isMenuDesktop) {
                // This early save uses the elapsed value from the previous frame, because the
                // recomputation comes on the lines below. It is tried on each frame until
                // DoesSaveExist reports the slot.
                if (!SaveSystem.DoesSaveExist((int)Constants.Files.Autosave) && hasPassedSinceLastAutosave > Constants.SEC_TO_MIN)
            	    Save();

                hasPassedSinceLastAutosave = Time.time - oldTimeAutosave;
                hasPassedSinceLastDisplay = Time.time - oldTimeDisplay;

                // Cycle with delay D and display time E, where discardDelay = D + E and E is
                // shorter than D. At D seconds the running list fires, the slot is written and
                // only oldTimeAutosave restarts. At D + E the display check passes while the
                // autosave check does not, so the finished list fires and both clocks restart. The
                // next autosave is then due at 2D + E.
                if (hasPassedSinceLastAutosave >= delayBetweenAutosaves) {
                    // Start autosave
                    AdvGame.RunActionListAsset(actionListRunning, -1, 0);
                    Save();
                    oldTimeAutosave = Time.time;
                }
                else if (hasPassedSinceLastDisplay >= discardDelay) {
                    // After having displaying - fading away
                    AdvGame.RunActionListAsset(actionListFinished, -1, 0);
                    oldTimeDisplay = Time.time;
                    oldTimeAutosave = Time.time;
                }
            }

            keys();
        }

        void Save() {
            VariableManager.saveVariables("0");
            SaveSystem.SaveGame((int)Constants.Files.Autosave, true, "AutoSave");
        }

    	/********* INIT ********/
        void InitScene() {
            Map.disableMapHotspots();
            HotspotManager.disableGUIHotspots();
            GameObjectManager.hidePersistingObjects();
            MenuManager.showPlayingMenus();
            HotspotManager.showAnna();

            GameObjectManager.hideSpritesByContainer("Help", "Use");
            GameObjectManager.hideSpritesByContainer("Help", "Look");
            GameObjectManager.hideSpritesByContainer("Help", "Take");
            GameObjectManager.hideSpritesByContainer("Help", "Talk");
            GameObjectManager.hideSpritesByContainer("Help", "Exit");

    		AdvGame.RunActionListAsset((ActionListAsset)Resources.Load("OnStartActionList"), -1, 0);
            
            TextManager.switchSkipOn();
            
            // Only this scene hides the Kuretake markers and uses the flat player-menu background;
            // every other scene shows both in their normal form.
            if (sceneName == "s1_flat_night")
                MenuManager.displayKuretakeMenu(false);
            else
                MenuManager.displayKuretakeMenu(true);
        }

        void InitAutosave() {
            bool autosaveEnabled = GlobalVariables.GetBooleanValue((int)Constants.GlobalVar.AutosaveActivated, true);
            if (autosaveEnabled) {
                oldTimeAutosave = Time.time;
                oldTimeDisplay = Time.time;
                actionListRunning = (ActionListAsset)Resources.Load("Autosave_Running");
                actionListFinished = (ActionListAsset)Resources.Load("Autosave_Finished");

                // Both delays are in seconds, as they are compared with Time.time differences.
                // discardDelay counts from the same start as the autosave, so it is the autosave
                // delay plus the display time.
                delayBetweenAutosaves = Constants.AUTOSAVE_DELAY * Constants.SEC_TO_MIN; // 5mn
                discardDelay = delayBetweenAutosaves + Constants.DISCARD_AUTOSAVE;    // 6s
            }
        }

        /***** KEYS *****/
        void keys() {
            // This is one else-if chain, so at most one key event is handled per frame. The Return
            // check runs only when no F1–F5 press or release happened that frame.
            if (Input.GetKeyDown(KeyCode.F1)) {
                GameObjectManager.displaySpritesByContainer("Help", "Use");
            } else if (Input.GetKeyUp(KeyCode.F1)) {
                GameObjectManager.hideSpritesByContainer("Help", "Use");
            } else if (Input.GetKeyDown(KeyCode.F2)) {
                GameObjectManager.displaySpritesByContainer("Help", "Look");
            } else if (Input.GetKeyUp(KeyCode.F2)) {
                GameObjectManager.hideSpritesByContainer("Help", "Look");
            } else if (Input.GetKeyDown(KeyCode.F3)) {
                GameObjectManager.displaySpritesByContainer("Help", "Take");
            } else if (Input.GetKeyUp(KeyCode.F3)) {
                GameObjectManager.hideSpritesByContainer("Help", "Take");
            } else if (Input.GetKeyDown(KeyCode.F4)) {
                GameObjectManager.displaySpritesByContainer("Help", "Talk");
            } else if (Input.GetKeyUp(KeyCode.F4)) {
                GameObjectManager.hideSpritesByContainer("Help", "Talk");
            } else if (Input.GetKeyDown(KeyCode.F5)) {
                GameObjectManager.displaySpritesByContainer("Help", "Exit");
            } else if (Input.GetKeyUp(KeyCode.F5)) {
                GameObjectManager.hideSpritesByContainer("Help", "Exit");
            } else if (sceneName == "demo_intro" && Input.GetKeyUp(KeyCode.Return)) {
                GlobalVariables.SetBooleanValue((int)Constants.GlobalVar.FirstLoading, true, true);
                SceneManager.LoadScene(2);
                KickStarter.stateHandler.GetMusicEngine().StopAll(0, false);
            }
        }


    }

}
