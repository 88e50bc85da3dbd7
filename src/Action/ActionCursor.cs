using UnityEngine;
#if UNITY_EDITOR
using UnityEditor;
#endif
using System;

namespace AC {
		[System.Serializable]
    public class ActionCursor : Action {
        public string action;
        public CURSOR_OPTIONS options;

        private const string SHOW = "show";
        private const string HIDE = "hide";
        private const string POINT = "setToPoint";
        private const string CROSS = "setToCross";
        private const string DISABLE = "disable";
        private const string ENABLE = "enable";
        private const string VARIABLE_TO_CROSS = "setCursorVariableToCross";

        public int parameterID = -1;

        public ActionCursor() {
            isDisplayed = true;
            category = ActionCategory.Custom;
            title = "Cursor";
            description = "Show, hide, set to point, set back to normal.";
        }
        public override float Run() {
            if (!isRunning) {
                if (action == SHOW) {
                    Ralvanor.CursorManager.showCursor();
                    Ralvanor.Variables.setCursor(true);
                }
                else if (action == HIDE) {
                    Ralvanor.CursorManager.hideCursor();
                    Ralvanor.Variables.setCursor(false);
                }
                else if (action == POINT) {
                    Ralvanor.CursorManager.switchCursorToPoint();
                    Ralvanor.Variables.setCursorPoint(true);
                }
                else if (action == CROSS) {
                    Ralvanor.CursorManager.switchCursorBackToNormal();
                }
                else if (action == DISABLE) {
                    Ralvanor.Variables.setCursor(false);
                }
                else if (action == ENABLE) {
                    Ralvanor.Variables.setCursor(true);
                }
                else if (action == VARIABLE_TO_CROSS) {
                    Ralvanor.Variables.setCursorPoint(false);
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
            options = (CURSOR_OPTIONS) EditorGUILayout.EnumPopup("Method:", options);
            instantiateMethodName(options);
        }
#endif
        private void instantiateMethodName(CURSOR_OPTIONS options) {
            switch (options) {
                case CURSOR_OPTIONS.show:
                    action = SHOW;
                    break;
                case CURSOR_OPTIONS.hide:
                    action = HIDE;
                    break;
                case CURSOR_OPTIONS.setToPoint:
                    action = POINT;
                    break;
                case CURSOR_OPTIONS.setToCross:
                    action = CROSS;
                    break;
                case CURSOR_OPTIONS.disable:
                    action = DISABLE;
                    break;
                case CURSOR_OPTIONS.enable:
                    action = ENABLE;
                    break;
                case CURSOR_OPTIONS.setCursorVariableToCross:
                    action = VARIABLE_TO_CROSS;
                    break;
                default:
                    UnityEngine.Debug.LogError("Unrecognized Option");
                    break;
            }
        }
		
		public enum CURSOR_OPTIONS {show, hide, setToPoint, setToCross, disable, enable, setCursorVariableToCross};
    }
}
