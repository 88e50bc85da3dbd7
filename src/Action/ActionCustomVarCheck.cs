using UnityEngine;
#if UNITY_EDITOR
using UnityEditor;
#endif
using System;
using System.Collections.Generic;

namespace AC {
		[System.Serializable]
    public class ActionCustomVarCheck : ActionCheck {
        public CUSTOM_VAR_OPTIONS options;
        public Ralvanor.Constants.LVAR_OPTIONS variableOptions;
        public Ralvanor.Constants.SCENE_NAME_OPTIONS sceneOptions = Ralvanor.Constants.getSceneDefault();

        public string sceneName;
        public string variableName;
        public string stringValue;
        public int integerValue;
        public bool isTrue;
        public string action;

        private const string CHECK_BOOLEAN_VARIABLE = "checkBooleanVariable";
        private const string CHECK_STRING_VARIABLE = "checkStringVariable";
        private const string CHECK_INTEGER_VARIABLE = "checkIntegerVariable";

        private const string CHECK_MAP_AVAILABLE = "checkMapAvailable";
        private const string CHECK_CURSOR_ENABLED = "checkCursorEnabled";
        private const string CHECK_CURSOR_POINT = "checkCursorIsAPoint";

        public BoolValue boolValue = BoolValue.True;
        public ActionCustomVarCheck() {
            isDisplayed = true;
            category = ActionCategory.Custom;
            title = "Check";
            description = "Check boolean, string, integer variables and map.";
        }
        override public ActionEnd End(List<Action> actions) {
            bool result = false;
            if (action == CHECK_BOOLEAN_VARIABLE) {
                result = Ralvanor.Variables.checkBoolLocalVariable(variableName, sceneName, boolValue);
            }
            else if (action == CHECK_STRING_VARIABLE) {
                result = Ralvanor.Variables.checkStringLocalVariable(variableName, sceneName, stringValue);
            }
            else if (action == CHECK_INTEGER_VARIABLE) {
                result = Ralvanor.Variables.checkIntegerLocalVariable(variableName, sceneName, integerValue);
            }
            else if (action == CHECK_MAP_AVAILABLE) {
                result = !(Ralvanor.Map.isEmpty());
            }
            else if (action == CHECK_CURSOR_ENABLED) {
                result = Ralvanor.Variables.getCursor();
            }
            else if (action == CHECK_CURSOR_POINT) {
                result = Ralvanor.Variables.getCursorPoint();
            }
            return ProcessResult(result, actions);
        }
#if UNITY_EDITOR
        override public void ShowGUI() {
            options = (CUSTOM_VAR_OPTIONS) EditorGUILayout.EnumPopup("Method:", options);
            instantiateMethodName(options);
            if (action == CHECK_BOOLEAN_VARIABLE || action == CHECK_STRING_VARIABLE || action == CHECK_INTEGER_VARIABLE) {
                variableOptions = (Ralvanor.Constants.LVAR_OPTIONS) EditorGUILayout.EnumPopup("Variable:", variableOptions);
                variableName = Ralvanor.Variables.instantiateVariableName(variableOptions);
                sceneOptions = (Ralvanor.Constants.SCENE_NAME_OPTIONS) EditorGUILayout.EnumPopup("Scene:", sceneOptions);
                sceneName = Ralvanor.Variables.instantiateSceneName(sceneOptions);
            }
            if (action == CHECK_BOOLEAN_VARIABLE) {
                boolValue = (BoolValue) EditorGUILayout.EnumPopup("Value:", boolValue);
            }
            else if (action == CHECK_STRING_VARIABLE) {
                stringValue = EditorGUILayout.TextField("Value:", stringValue);
            }
            else if (action == CHECK_INTEGER_VARIABLE) {
                integerValue = EditorGUILayout.IntField("Value:", integerValue);
            }
        }
#endif
        private void instantiateMethodName(CUSTOM_VAR_OPTIONS options) {
            switch (options) {
                case CUSTOM_VAR_OPTIONS.checkBooleanVariable:
                    action = CHECK_BOOLEAN_VARIABLE;
                    break;
                case CUSTOM_VAR_OPTIONS.checkStringVariable:
                    action = CHECK_STRING_VARIABLE;
                    break;
                case CUSTOM_VAR_OPTIONS.checkIntegerVariable:
                    action = CHECK_INTEGER_VARIABLE;
                    break;
                case CUSTOM_VAR_OPTIONS.checkMapAvailable:
                    action = CHECK_MAP_AVAILABLE;
                    break;
                case CUSTOM_VAR_OPTIONS.checkCursorEnabled:
                    action = CHECK_CURSOR_ENABLED;
                    break;
                case CUSTOM_VAR_OPTIONS.checkCursorIsAPoint:
                    action = CHECK_CURSOR_POINT;
                    break;
                default:
                    UnityEngine.Debug.LogError("Unrecognized Option");
                    break;
            }
        }
		
			public enum CUSTOM_VAR_OPTIONS {checkBooleanVariable, checkStringVariable, checkIntegerVariable, checkMapAvailable, checkCursorEnabled, checkCursorIsAPoint};
    }
}
