using UnityEngine;
#if UNITY_EDITOR
using UnityEditor;
#endif
using System;

namespace AC {
		[System.Serializable]
    public class ActionMenu : Action {
        public string action;
        public MENU_OPTIONS options;

        public MenuName menu;
        public MenuIconName icon;
        public PauseElementName pauseElement;
        public OptionsElementName optionsElement;
        public string element;

        private const string SWITCH_TO_WHITE = "switchColorToWhite";
        private const string SWITCH_TO_DARK_RED = "switchColorToDarkRed";
        private const string AUTOSAVE = "autosave";
        private const string ANIMATE_MENU_ICON = "animateMenuIcon";


        public ActionMenu() {
            isDisplayed = true;
            category = ActionCategory.Custom;
            title = "Menu";
            description = "Switch color when disabled, autosave game, move menu icon.";
        }
        public override float Run() {
            if (!isRunning) {
                if (action == SWITCH_TO_WHITE) {
                    Ralvanor.MenuManager.switchColor(menu.ToString(), element, Ralvanor.Constants.MenuColor.White);
                }
                else if (action == SWITCH_TO_DARK_RED) {
                    Ralvanor.MenuManager.switchColor(menu.ToString(), element, Ralvanor.Constants.MenuColor.DarkRed);
                }
                else if (action == AUTOSAVE) {
                    Ralvanor.VariableManager.saveVariables("0");
                    SaveSystem.SaveGame((int)Ralvanor.Constants.Files.Autosave, true, "AutoSave");
                }
                else if (action == ANIMATE_MENU_ICON) {
                    string iconName = "";
                    switch (icon) {
                        case MenuIconName.NotesIcon:
                            iconName = "Notes Icon";
                            break;
                        case MenuIconName.IntercomIcon:
                            iconName = "Intercom Icon";
                            break;
                        case MenuIconName.MapIcon:
                            iconName = "Map Icon";
                            break;
                    }
                    Ralvanor.MenuManager.animateMenuIcon(iconName);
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
            options = (MENU_OPTIONS) EditorGUILayout.EnumPopup("Method:", options);
            instantiateMethodName(options);
            if (action == SWITCH_TO_WHITE || action == SWITCH_TO_DARK_RED) {
                menu = (MenuName) EditorGUILayout.EnumPopup("Menu:", menu);
                if (menu == MenuName.Pause) {
                    pauseElement = (PauseElementName) EditorGUILayout.EnumPopup("Element:", pauseElement);
                    element = pauseElement.ToString();
                }
                else {
                    optionsElement = (OptionsElementName) EditorGUILayout.EnumPopup("Element:", optionsElement);
                    element = optionsElement.ToString();
                }
            }
            else if (action == ANIMATE_MENU_ICON) {
                icon = (MenuIconName) EditorGUILayout.EnumPopup("Icon:", icon);
            }
        }
#endif
        private void instantiateMethodName(MENU_OPTIONS options) {
            switch (options) {
                case MENU_OPTIONS.colorWhite:
                    action = SWITCH_TO_WHITE;
                    break;
                case MENU_OPTIONS.colorDarkRed:
                    action = SWITCH_TO_DARK_RED;
                    break;
                case MENU_OPTIONS.autosave:
                    action = AUTOSAVE;
                    break;
                case MENU_OPTIONS.animateMenuIcon:
                    action = ANIMATE_MENU_ICON;
                    break;
                default:
                    UnityEngine.Debug.LogError("Unrecognized Option");
                    break;
            }
        }
		
		public enum MENU_OPTIONS {colorWhite, colorDarkRed, autosave, animateMenuIcon};
				public enum MenuName { Pause, Options };
				public enum MenuIconName { NotesIcon, IntercomIcon, MapIcon };
				public enum PauseElementName { ResumeButton, LoadButton, SaveButton, OptionsButton, NewGameButton, QuitButton };
				public enum OptionsElementName { LanguageCycle, Autosave };
    }
}
