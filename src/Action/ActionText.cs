using UnityEngine;
#if UNITY_EDITOR
using UnityEditor;
#endif
using System;

namespace AC {
		[System.Serializable]
    public class ActionText : Action {
        public string action;
        public TEXT_OPTIONS options;
        private const string SWITCH_LANGUAGE_VARIABLE = "switchLanguageVariable";
        private const string SWITCH_SKIP_TEXT_ON = "switchSkipTextOn";
        private const string SWITCH_SKIP_TEXT_OFF = "switchSkipTextOff";

        public ActionText() {
            isDisplayed = true;
            category = ActionCategory.Custom;
            title = "Texts";
            description = "Switch language & skip texts possibility.";
        }
        public override float Run() {
            if (!isRunning) {
                if (action == SWITCH_LANGUAGE_VARIABLE) {
                    Ralvanor.TextManager.switchLanguageVariable();
                }
                else if (action == SWITCH_SKIP_TEXT_ON) {
                    Ralvanor.TextManager.switchSkipOn();
                }
                else if (action == SWITCH_SKIP_TEXT_OFF) {
                    Ralvanor.TextManager.switchSkipOff();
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
            options = (TEXT_OPTIONS) EditorGUILayout.EnumPopup("Method:", options);
            instantiateMethodName(options);
        }
#endif
        private void instantiateMethodName(TEXT_OPTIONS options) {
            switch (options) {
                case TEXT_OPTIONS.switchLanguageVariable:
                    action = SWITCH_LANGUAGE_VARIABLE;
                    break;
                case TEXT_OPTIONS.switchSkipTextOn:
                    action = SWITCH_SKIP_TEXT_ON;
                    break;
                case TEXT_OPTIONS.switchSkipTextOff:
                    action = SWITCH_SKIP_TEXT_OFF;
                    break;
                default:
                    UnityEngine.Debug.LogError("Unrecognized Option");
                    break;
            }
        }
		
		public enum TEXT_OPTIONS {switchLanguageVariable, switchSkipTextOn, switchSkipTextOff};

    }
}
