using UnityEngine;
#if UNITY_EDITOR
using UnityEditor;
#endif
using System;

namespace AC {
		[System.Serializable]
    public class ActionNotes : Action {
        public string action;
        public NOTES_OPTIONS options;

        public string valuesSeparatedBySemicolon;

        private const string ADD_NOTES = "addNotes";
        private const string ADD_TODO = "addTodo";
        private const string ADD_DONE = "addDone";
        private const string ADD_MEMO = "addMemo";
        private const string CLEAR_NOTES = "ClearNotes";
        private const string CLEAR_TODO = "clearTodo";
        private const string CLEAR_MEMO = "clearMemo";
        private const string REMOVE_NOTES = "removeNotes";
        private const string REMOVE_TODO = "removeTodo";
        private const string REMOVE_MEMO = "removeMemo";
        private const string SHOW_NOTES = "showNotes";
        private const string HIDE_NOTES = "hideNotes";
        private const string TURN_ON_OR_OFF = "turnOnIfNotEmpty";

        private ActionListAsset blinkMenu;

        public ActionNotes() {
            isDisplayed = true;
            category = ActionCategory.Custom;
            title = "Notes";
            description = "Add or remove entries from Notes, Todo, Memo.";
        }
        public override float Run() {
            if (!isRunning) {
                if (action == ADD_NOTES) {
                    if (Ralvanor.Notes.addReminder(valuesSeparatedBySemicolon, Ralvanor.Constants.NoteType.Note)) {
                        AdvGame.RunActionListAsset((ActionListAsset)Resources.Load("MenuBlinkNotesSilently"));
                    }
                }
                else if (action == ADD_TODO) {
                    if (Ralvanor.Notes.addReminder(valuesSeparatedBySemicolon, Ralvanor.Constants.NoteType.Todo)) {
                        AdvGame.RunActionListAsset((ActionListAsset)Resources.Load("MenuBlinkNotes"));
                    }
                }
                else if (action == ADD_DONE) {
                    Ralvanor.Notes.addReminder(valuesSeparatedBySemicolon, Ralvanor.Constants.NoteType.Todo);
                    Ralvanor.Notes.addReminder(valuesSeparatedBySemicolon, Ralvanor.Constants.NoteType.Done);
                }
                else if (action == ADD_MEMO) {
                    if (Ralvanor.Notes.addReminder(valuesSeparatedBySemicolon, Ralvanor.Constants.NoteType.Memo)) {
                        AdvGame.RunActionListAsset((ActionListAsset)Resources.Load("MenuBlinkNotesSilently"));
                    }
                }
                else if (action == CLEAR_NOTES) {
                    Ralvanor.Notes.clearNotes();
                }
                else if (action == CLEAR_TODO) {
                    Ralvanor.Notes.clearTodo();
                }
                else if (action == CLEAR_MEMO) {
                    Ralvanor.Notes.clearMemo();
                }
                else if (action == REMOVE_NOTES) {
                    Ralvanor.Notes.removeReminder(valuesSeparatedBySemicolon, Ralvanor.Constants.NoteType.Note);
                }
                else if (action == REMOVE_TODO) {
                    Ralvanor.Notes.removeReminder(valuesSeparatedBySemicolon, Ralvanor.Constants.NoteType.Todo);
                }
                else if (action == REMOVE_MEMO) {
                    Ralvanor.Notes.removeReminder(valuesSeparatedBySemicolon, Ralvanor.Constants.NoteType.Memo);
                }
                else if (action == SHOW_NOTES) {
                    Ralvanor.Notes.showNotes();
                }
                else if (action == HIDE_NOTES) {
                    Ralvanor.Notes.hideNotes();
                }
                else if (action == TURN_ON_OR_OFF) {
                    Ralvanor.MenuManager.turnMenuOnIfNotEmpty("Notes Icon");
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
            options = (NOTES_OPTIONS) EditorGUILayout.EnumPopup("Method:", options);
            instantiateMethodName(options);
            if (action.StartsWith("add") || action.StartsWith("remove")) {
                valuesSeparatedBySemicolon = EditorGUILayout.TextField("Values separated by semicolon:", valuesSeparatedBySemicolon);
            }
        }
#endif
        private void instantiateMethodName(NOTES_OPTIONS options) {
            switch (options) {
                case NOTES_OPTIONS.addToNotes:
                    action = ADD_NOTES;
                    break;
                case NOTES_OPTIONS.addToTodo:
                    action = ADD_TODO;
                    break;
                case NOTES_OPTIONS.addToDone:
                    action = ADD_DONE;
                    break;
                case NOTES_OPTIONS.addToMemo:
                    action = ADD_MEMO;
                    break;
                case NOTES_OPTIONS.removeFromNotes:
                    action = REMOVE_NOTES;
                    break;
                case NOTES_OPTIONS.removeFromTodo:
                    action = REMOVE_TODO;
                    break;
                case NOTES_OPTIONS.removeFromMemo:
                    action = REMOVE_MEMO;
                    break;
                case NOTES_OPTIONS.clearNotes:
                    action = CLEAR_NOTES;
                    break;
                case NOTES_OPTIONS.clearTodo:
                    action = CLEAR_TODO;
                    break;
                case NOTES_OPTIONS.clearMemo:
                    action = CLEAR_MEMO;
                    break;
                case NOTES_OPTIONS.showNotes:
                    action = SHOW_NOTES;
                    break;
                case NOTES_OPTIONS.hideNotes:
                    action = HIDE_NOTES;
                    break;
                case NOTES_OPTIONS.turnOnIfNotEmpty:
                    action = TURN_ON_OR_OFF;
                    break;
                default:
                    UnityEngine.Debug.LogError("Unrecognized Option");
                    break;
            }
        }
		
		public enum NOTES_OPTIONS {addToNotes, addToTodo, addToDone, addToMemo, clearNotes, clearTodo, clearMemo, removeFromNotes, removeFromTodo, removeFromMemo, showNotes, hideNotes, turnOnIfNotEmpty};
    }
}
