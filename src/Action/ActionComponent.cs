using UnityEngine;
#if UNITY_EDITOR
using UnityEditor;
#endif
using System;

namespace AC {
		[System.Serializable]
    public class ActionComponent : Action {
        public int constantID;
        public string action;
        public COMPONENT_OPTIONS options;
		    public GameObject objectToChange;
		    public GameObject objectToCheck;
		    public GameObject markerToMove;

        private const string REPEATED_CHANGE_ENABLE = "repeatedChangeEnable";
        private const string REPEATED_CHANGE_DISABLE = "repeatedChangeDisable";
        private const string GET_ANNA_POSITION = "getAnnaPosition";
        private const string GET_POSITION = "getPosition";

        public int parameterID = -1;
        public ActionComponent() {
            isDisplayed = true;
            category = ActionCategory.Custom;
            title = "Game object actions";
            description = "Enable / Disable custom components, get position";
        }
        public override float Run() {
            if (!isRunning) {
                if (action == REPEATED_CHANGE_ENABLE) {
                    objectToChange.GetComponent<RepeatedChange>().enabled = true;
               }
               else if (action == REPEATED_CHANGE_DISABLE) {
                    objectToChange.GetComponent<RepeatedChange>().enabled = false;
               }
                else if (action == GET_ANNA_POSITION) {
                    Ralvanor.GameObjectManager.turnPositionIntoMarkerPosition(GameObject.Find("anna"), markerToMove);
                }
                else if (action == GET_POSITION) {
                    Ralvanor.GameObjectManager.turnPositionIntoMarkerPosition(objectToCheck, markerToMove);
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
            options = (COMPONENT_OPTIONS) EditorGUILayout.EnumPopup("Method:", options);
            instantiateMethodName(options);
            if (action == REPEATED_CHANGE_ENABLE || action == REPEATED_CHANGE_DISABLE) {
                objectToChange = (GameObject) EditorGUILayout.ObjectField("Object to change:", objectToChange, typeof(GameObject), true);
            }
            else if (action == GET_ANNA_POSITION || action == GET_POSITION) {
                if (action == GET_POSITION) {
                    objectToCheck = (GameObject) EditorGUILayout.ObjectField("Object to check:", objectToCheck, typeof(GameObject), true);
                }
                markerToMove = (GameObject) EditorGUILayout.ObjectField("Marker to move:", markerToMove, typeof(GameObject), true);
            }
        }
#endif
        private void instantiateMethodName(COMPONENT_OPTIONS options) {
            switch (options) {
                case COMPONENT_OPTIONS.repeatedChangeEnable:
                    action = REPEATED_CHANGE_ENABLE;
                    break;
                case COMPONENT_OPTIONS.repeatedChangeDisable:
                    action = REPEATED_CHANGE_DISABLE;
                    break;
                case COMPONENT_OPTIONS.getAnnaPosition:
                    action = GET_ANNA_POSITION;
                    break;
                case COMPONENT_OPTIONS.getPosition:
                    action = GET_POSITION;
                    break;
                default:
                    UnityEngine.Debug.LogError("Unrecognized Change Option");
                    break;
            }
        }
		
		public enum COMPONENT_OPTIONS {repeatedChangeEnable, repeatedChangeDisable, getAnnaPosition, getPosition};
    }
}
