using UnityEngine;
#if UNITY_EDITOR
using UnityEditor;
#endif
using System;

namespace AC {
		[System.Serializable]
    public class ActionMap : Action {
        public string action;
        public MAP_OPTIONS options;
        private const string DISABLE_ALL_HOTSPOTS = "disableAllHotspots";
        private const string SHOW_MAP_HOTSPOTS = "showMapHotspots";
        private const string TURN_ON_OR_OFF = "turnOnIfNotEmpty";
        private const string SET_AVAILABLE = "setAvailable";
        private const string SET_UNAVAILABLE = "setUnavailable";

        public ActionMap() {
            isDisplayed = true;
            category = ActionCategory.Custom;
            title = "Map";
            description = "Show map hotspots.";
        }
        public override float Run() {
            if (!isRunning) {
                if (action == SHOW_MAP_HOTSPOTS) {
                    Ralvanor.Map.showActivatedMapHotspots();
                }
                else if (action == DISABLE_ALL_HOTSPOTS) {
                    Ralvanor.Map.disableMapHotspots();
                }
                else if (action == TURN_ON_OR_OFF) {
                    Ralvanor.MenuManager.turnMenuOnIfNotEmpty("Map Icon");
                }
                else if (action == SET_AVAILABLE) {
                    Ralvanor.Variables.setMapAvailable(true);
                    Ralvanor.MenuManager.turnMenuOnIfNotEmpty("Map Icon");
                }
                else if (action == SET_UNAVAILABLE) {
                    Ralvanor.Variables.setMapAvailable(false);
                    Ralvanor.MenuManager.turnMenuOnIfNotEmpty("Map Icon");
                }
                isRunning = true;
                return defaultPauseTime;
            }
            else {
                isRunning = false;
                return 0f;
            }
        }
        
        public override void Skip () {
            Run();
        }
#if UNITY_EDITOR
        override public void ShowGUI() {
            options = (MAP_OPTIONS) EditorGUILayout.EnumPopup("Method:", options);
            instantiateMethodName(options);
        }
#endif
        private void instantiateMethodName(MAP_OPTIONS options) {
            switch (options) {
                case MAP_OPTIONS.showMapHotspots:
                    action = SHOW_MAP_HOTSPOTS;
                    break;
                case MAP_OPTIONS.disableAllHotspots:
                    action = DISABLE_ALL_HOTSPOTS;
                    break;
                case MAP_OPTIONS.turnOnIfNotEmpty:
                    action = TURN_ON_OR_OFF;
                    break;
                case MAP_OPTIONS.setAvailable:
                    action = SET_AVAILABLE;
                    break;
                case MAP_OPTIONS.setUnavailable:
                    action = SET_UNAVAILABLE;
                    break;
                default:
                    UnityEngine.Debug.LogError("Unrecognized Option");
                    break;
            }
        }
		
		public enum MAP_OPTIONS {showMapHotspots, disableAllHotspots, turnOnIfNotEmpty, setAvailable, setUnavailable}
    }
}
