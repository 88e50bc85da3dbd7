using UnityEngine;
#if UNITY_EDITOR
using UnityEditor;
#endif
using System;

namespace AC {
		[System.Serializable]
    public class ActionInventory : Action {
        public string action;
        public INVENTORY_OPTIONS options;
		
        private const string CLEAR = "clearInventory";

        public ActionInventory() {
            isDisplayed = true;
            category = ActionCategory.Custom;
            title = "Inventory";
            description = "Only clear inventory at the moment";
        }
        public override float Run() {
            if (!isRunning) {
                if (action == CLEAR) {
                    KickStarter.runtimeInventory.localItems.Clear();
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
            options = (INVENTORY_OPTIONS) EditorGUILayout.EnumPopup("Method:", options);
            instantiateMethodName(options);
        }
#endif
        private void instantiateMethodName(INVENTORY_OPTIONS options) {
            switch (options) {
                case INVENTORY_OPTIONS.clearInventory:
                    action = CLEAR;
                    break;
                default:
                    UnityEngine.Debug.LogError("Unrecognized Inventory Option");
                    break;
            }
        }
		
		public enum INVENTORY_OPTIONS {clearInventory};
    }
}
