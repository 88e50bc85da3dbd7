using UnityEngine;
using System;
using System.Collections.Generic;

namespace AC {
		[System.Serializable]
    public class ActionCustomVarCheck : ActionCheck {
        public CUSTOM_VAR_OPTIONS options;
        public Ralvanor.Constants.LVAR_OPTIONS variableOptions;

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
                result = Ralvanor.Variables.checkBoolLocalVariable(variableName.ToString(), sceneName, boolValue);
            }
            else if (action == CHECK_STRING_VARIABLE) {
                result = Ralvanor.Variables.checkStringLocalVariable(variableName.ToString(), sceneName, stringValue);
            }
            else if (action == CHECK_INTEGER_VARIABLE) {
                result = Ralvanor.Variables.checkIntegerLocalVariable(variableName.ToString(), sceneName, integerValue);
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
		
			public enum CUSTOM_VAR_OPTIONS {checkBooleanVariable, checkStringVariable, checkIntegerVariable, checkMapAvailable, checkCursorEnabled, checkCursorIsAPoint};
    }
}
