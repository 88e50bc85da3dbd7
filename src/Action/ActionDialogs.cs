using UnityEngine;
#if UNITY_EDITOR
using UnityEditor;
#endif
using System;

namespace AC {
		[System.Serializable]
    public class ActionDialogs : Action {
        public string action;
        public DIALOGS_OPTIONS options;
        public Ralvanor.Constants.SwitchType switchType;
        public string menuName;
        public string elementName;
        public string fontName;
        public string conversationName;
        public Ralvanor.Constants.Font fontOptions;
        public Ralvanor.Constants.CONVERSATION_OPTIONS conversationOptions;

        public int optionNumber;

        private const string TOGGLE_INTERCOM_OPTION = "toggleIntercomOption";
        private const string SWITCH_FONT = "switchMenuFont";
        private const string MARK_OPTION_AS_UNSPOKEN = "MarkOptionAsUnspoken";

        public ActionDialogs() {
            isDisplayed = true;
            category = ActionCategory.Custom;
            title = "Dialogs or Texts";
            description = "Sets the display of a dialogue option. Can hide, show, and lock options. Also switch font.";
        }
        public override float Run() {
            if (!isRunning) {
                if (action == TOGGLE_INTERCOM_OPTION) {
                    Ralvanor.TextManager.ActivateIntercomLine(optionNumber, switchType);
                }
                else if (action == SWITCH_FONT) {
                    Ralvanor.MenuManager.switchFont(menuName, elementName, fontName);
                }
                else if (action == MARK_OPTION_AS_UNSPOKEN) {
                    Ralvanor.TextManager.MarkOptionAsUnspoken(conversationName, optionNumber);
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
            options = (DIALOGS_OPTIONS) EditorGUILayout.EnumPopup("Method:", options);
            instantiateMethodName(options);
            if (action == TOGGLE_INTERCOM_OPTION) {
                switchType = (Ralvanor.Constants.SwitchType) EditorGUILayout.EnumPopup("Switch:", switchType);
                optionNumber = EditorGUILayout.IntField("Option number:", optionNumber);
            }
            else if (action == SWITCH_FONT) {
                menuName = EditorGUILayout.TextField("Menu name:", menuName);
                elementName = EditorGUILayout.TextField("Element name:", elementName);
                fontOptions = (Ralvanor.Constants.Font) EditorGUILayout.EnumPopup("Font:", fontOptions);
                fontName = Ralvanor.Variables.instantiateFontOptions(fontOptions);
            }
            else if (action == MARK_OPTION_AS_UNSPOKEN) {
                conversationOptions = (Ralvanor.Constants.CONVERSATION_OPTIONS) EditorGUILayout.EnumPopup("Conversation:", conversationOptions);
                conversationName = Ralvanor.Variables.instantiateConversationOptions(conversationOptions);
                optionNumber = EditorGUILayout.IntField("Option number:", optionNumber);
            }
        }
#endif
        private void instantiateMethodName(DIALOGS_OPTIONS options) {
            switch (options) {
                case DIALOGS_OPTIONS.toggleIntercomOption:
                    action = TOGGLE_INTERCOM_OPTION;
                    break;
                case DIALOGS_OPTIONS.switchMenuFont:
                    action = SWITCH_FONT;
                    break;
                case DIALOGS_OPTIONS.MarkOptionAsUnspoken:
                    action = MARK_OPTION_AS_UNSPOKEN;
                    break;
                default:
                    UnityEngine.Debug.LogError("Unrecognized Option");
                    break;
            }
        }
		
		public enum DIALOGS_OPTIONS {toggleIntercomOption, switchMenuFont, MarkOptionAsUnspoken};

    }
}
