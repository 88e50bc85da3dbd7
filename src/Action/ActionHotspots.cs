using UnityEngine;
#if UNITY_EDITOR
using UnityEditor;
#endif
using System;

namespace AC {
		[System.Serializable]
    public class ActionHotspots : Action {
        public string action;
        public HOTSPOTS_OPTIONS options;
        public string valuesSeparatedBySemicolon;
        public string hotspotName;

        public string URLToOpen;
        public GameObject objectToAffect;
        public int constantID;

        private const string ADD_TO_MAP = "addValuesToMap";
        private const string DISABLE_HOTSPOTS = "disableHotspots";
        private const string ENABLE_HOTSPOTS = "enableHotspots";
        private const string REMOVE_FROM_MAP = "removeValuesFromMap";
        private const string DISABLE_ANNA_HOTSPOT = "disableAnnaHotspot";
        private const string ENABLE_ANNA_HOTSPOT = "enableAnnaHotspot";
        private const string LAUNCH_LINK_FROM_HOTSPOT = "launchLinkFromHotspot";

        private const string DISABLE_HOTSPOT_BY_NAME = "disableHotspotByName";
        private const string ENABLE_HOTSPOT_BY_NAME = "enableHotspotByName";
        private const string CLEAR_DISABLE_HOTSPOT_LIST = "clearDisableHotspotList";



        public int parameterID = -1;

        public ActionHotspots() {
            isDisplayed = true;
            category = ActionCategory.Custom;
            title = "Hotspots";
            description = "Map, hotspots to let disable, etc...";
        }
        public override float Run() {
            if (!isRunning) {
                if (action == ADD_TO_MAP) {
                    var currentList = Ralvanor.Variables.getMapHotspots();
                    if (Ralvanor.Variables.addMapHotspots(Ralvanor.VariableManager.getListToAdd(valuesSeparatedBySemicolon, currentList))) {
                        AdvGame.RunActionListAsset((ActionListAsset)Resources.Load("MenuBlinkMap"));
                    }
                }
                else if (action == REMOVE_FROM_MAP) {
                    var currentList = Ralvanor.Variables.getMapHotspots();
                    if (Ralvanor.Variables.setMapHotspots(Ralvanor.VariableManager.getListAfterRemove(valuesSeparatedBySemicolon, currentList))) {
                        AdvGame.RunActionListAsset((ActionListAsset)Resources.Load("MenuBlinkMap"));
                        Ralvanor.MenuManager.turnMenuOnIfNotEmpty("Map Icon");
                    }
                }
                else if (action == DISABLE_HOTSPOTS) {
                    Ralvanor.HotspotManager.disableHotspots();
                }
                else if (action == ENABLE_HOTSPOTS) {
                    Ralvanor.HotspotManager.enableHotspots();
                }
                else if (action == DISABLE_ANNA_HOTSPOT) {
                    Ralvanor.HotspotManager.enableAnna(false);
                }
                else if (action == ENABLE_ANNA_HOTSPOT) {
                    Ralvanor.HotspotManager.enableAnna(true);
                }
                else if (action == LAUNCH_LINK_FROM_HOTSPOT) {
                    Application.OpenURL(URLToOpen);
                }
                else if (action == ENABLE_HOTSPOT_BY_NAME) {
                    Ralvanor.HotspotManager.enableHotspot(hotspotName, true);
                }
                else if (action == DISABLE_HOTSPOT_BY_NAME) {
                    Ralvanor.HotspotManager.enableHotspot(hotspotName, false);
                }
                else if (action == CLEAR_DISABLE_HOTSPOT_LIST) {
                    Ralvanor.HotspotManager.clearDisableHotspotList();
                }
                isRunning = true;
                return defaultPauseTime;
            }
            else {
                isRunning = false;
                return 0f;
            }
        }
        public override void Skip() {
            Run();
        }
#if UNITY_EDITOR
        override public void ShowGUI() {
            options = (HOTSPOTS_OPTIONS) EditorGUILayout.EnumPopup("Method:", options);
            instantiateMethodName(options);
            if (action == ADD_TO_MAP || action == REMOVE_FROM_MAP) {
                valuesSeparatedBySemicolon = EditorGUILayout.TextField("Values separated by semicolon:", valuesSeparatedBySemicolon);
            }
            else if (action == DISABLE_HOTSPOT_BY_NAME || action == ENABLE_HOTSPOT_BY_NAME) {
                hotspotName = EditorGUILayout.TextField("Hotspot name:", hotspotName);
            }
            else if (action == LAUNCH_LINK_FROM_HOTSPOT) {
                URLToOpen = EditorGUILayout.TextField("URL to open:", URLToOpen);
            }
        }
#endif
        private void instantiateMethodName(HOTSPOTS_OPTIONS options) {
            switch (options) {
                case HOTSPOTS_OPTIONS.addToMap:
                    action = ADD_TO_MAP;
                    break;
                case HOTSPOTS_OPTIONS.removeFromMap:
                    action = REMOVE_FROM_MAP;
                    break;
                case HOTSPOTS_OPTIONS.disableHotspots:
                    action = DISABLE_HOTSPOTS;
                    break;
                case HOTSPOTS_OPTIONS.enableHotspots:
                    action = ENABLE_HOTSPOTS;
                    break;
                case HOTSPOTS_OPTIONS.disableAnnaHotspot:
                    action = DISABLE_ANNA_HOTSPOT;
                    break;
                case HOTSPOTS_OPTIONS.enableAnnaHotspot:
                    action = ENABLE_ANNA_HOTSPOT;
                    break;
                case HOTSPOTS_OPTIONS.launchLinkFromHotspot:
                    action = LAUNCH_LINK_FROM_HOTSPOT;
                    break;
                case HOTSPOTS_OPTIONS.disableHotspotByName:
                    action = DISABLE_HOTSPOT_BY_NAME;
                    break;
                case HOTSPOTS_OPTIONS.enableHotspotByName:
                    action = ENABLE_HOTSPOT_BY_NAME;
                    break;
                case HOTSPOTS_OPTIONS.clearDisableHotspotList:
                    action = CLEAR_DISABLE_HOTSPOT_LIST;
                    break;
                default:
                    UnityEngine.Debug.LogError("Unrecognized Option");
                    break;
            }
        }
		
		public enum HOTSPOTS_OPTIONS {addToMap, removeFromMap, disableHotspots, enableHotspots, disableAnnaHotspot, enableAnnaHotspot, launchLinkFromHotspot, disableHotspotByName, enableHotspotByName, clearDisableHotspotList};
    }
}
