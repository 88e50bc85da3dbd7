using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using AC;

namespace Ralvanor
{
    public class Notes : MonoBehaviour
    {
        private const String MEMO_TITLE = "MEMO";
        private const String TODO_TITLE = "TODO";
        System.IO.TextReader quotes;
        String textFromFile;

        private static void writeTitles() {
        	showTitle(TODO_TITLE, "TodoTitle");
            showTitle(MEMO_TITLE, "MemoTitle");
        }

        public static void showNotes() {
            writeTitles();
            setVisible(true);
            showBodyText(Constants.NoteType.Note, "NotesText");
            showBodyText(Constants.NoteType.Todo, "TodoText");
            showBodyText(Constants.NoteType.Memo, "MemoText");
            HotspotManager.enableHotspot("notes-bg", true);
        }

        private static void showBodyText(Constants.NoteType type, String textObjectName) {
        	String textToShow = getTextToShow(type);
            GameObject gameObject = GameObject.Find(textObjectName);
            if (null != gameObject)
                gameObject.GetComponent<Text>().text = textToShow;
        }

        private static void showTitle(String titleToShow, String textObjectName) {
        	GameObject gameObject = GameObject.Find(textObjectName);
            if (gameObject != null)
                gameObject.GetComponent<Text>().text = titleToShow;
        }

        public static void hideNotes() {
            setVisible(false);
            HotspotManager.enableHotspot("notes-bg", false);
        }

        private static void setVisible(bool isVisible) {
            // Only Text.enabled is toggled, so contents stay in place while hidden. NotesTitle is
            // shown and hidden here even though writeTitles does not set its text.
            foreach (String name in new String[] { "NotesTitle", "NotesText", "TodoTitle", "TodoText", "MemoTitle",  "MemoText"}) {
                GameObject gameObject = GameObject.Find(name);
                if (gameObject != null) {
                    gameObject.GetComponent<Text>().enabled = isVisible;
                }
            }
        }

        private static String getTextToShow(Constants.NoteType type) {
            List <Hashtable> listOfReminders = getListOfAvailableReminders(type);
            
            if (type == Constants.NoteType.Note)
                listOfReminders = sortList(listOfReminders);

            String textToShow = "";
            String textCheckbox = "";
            int numLine = 0;
            
            foreach (Hashtable line in listOfReminders){
                if (null == line) {
                    continue;
                }
                
                textCheckbox = getCheckBox(line);
                textToShow += textCheckbox;
                
                if (type == Constants.NoteType.Memo) {
                    textToShow += "•  ";
                }
                
                String[] split = line["text"].ToString().Split('#');
                numLine = 0;
                foreach (string s in split) {
                    if (type == Constants.NoteType.Todo || type == Constants.NoteType.Memo) {
                        if (numLine > 0) {
                            textToShow += "    ";
                            if (type == Constants.NoteType.Todo)
                                textToShow += " ";

                        }
                    }

                    textToShow += s + "\r\n";
                    numLine++;
                }

                if (type == Constants.NoteType.Note)
                    textToShow += "\r\n";
            }

            // An empty result, from no unlocked entries of this type, is replaced by the localised
            // empty text held in a global string variable.
            if (textToShow == "") {
                return getEmptyText();
            }

            return textToShow;
        }

        /// <summary>
        /// Repeated minimum selection on the order values. Each pass finds the smallest order among
        /// non-null entries and appends every entry with that order. It then removes the last one
        /// appended from the input, so the input loses its non-null entries along the way. The loop
        /// stops after a pass finds none left. For example, orders 2, 0, 1 come out as 0, 1, 2
        /// after four passes.
        /// </summary>
        private static List<Hashtable> sortList(List<Hashtable> listToSort) {
            List <Hashtable> listSorted = new List<Hashtable>();
            int order = 0, min = Int32.MaxValue;
            bool again = true;
            Hashtable toRemoveFromUnsortedList = new Hashtable();
            while (again) { // Did it once, do it again
                again = false;
                foreach (Hashtable line in listToSort) {
                    if (null == line)
                        continue;
                    
                    order = (int)line["order"];
                    if (order < min) 
                        min = order;
                    
                    again = true;
                }
                foreach (Hashtable line2 in listToSort) {
                    if (null == line2)
                        continue;
                    
                    order = (int)line2["order"];
                    if (order == min) {
                        listSorted.Add(line2);
                        toRemoveFromUnsortedList = line2;
                    }
                }

                if (null != toRemoveFromUnsortedList)
                    listToSort.Remove(toRemoveFromUnsortedList);
                
                toRemoveFromUnsortedList = null;
                min = Int32.MaxValue;
            }
            return listSorted;
        }

        private static String getCheckBox(Hashtable lineInfo) {
            String text = "";
            if (lineInfo["done"] != null) {
                if ((bool)lineInfo["done"]) {
                    text = "☑  ";
                } else {
                    text = "☐  ";
                }
            }
            return text;
        }

        private static int isAvailable(Constants.NoteType type, String idToCheck) {
            List<int> listCheck = Variables.getReminderList(type);
            int returnValue = -1;
            int idChecked = 0;
            
            if (null != listCheck) {
                // Returns the ID's position in the reminder list, or -1 when the list is null, the
                // ID is not an integer, or the ID is absent. Callers read -1 as "not unlocked" and
                // use the position as the sort order. For Done the result only serves as a
                // membership test.
                if (Int32.TryParse(idToCheck, out idChecked) && listCheck.Contains(idChecked)) {
                    return listCheck.IndexOf(idChecked);
                } else {
                    return returnValue;
                }
            }
            return returnValue;
        }

        private static String getEmptyText() {
            return GlobalVariables.GetStringValue(Constants.NOTES_EMPTY_TEXT, false, Options.GetLanguage());
        }

        private static List<Hashtable> getListOfAvailableReminders(Constants.NoteType type) {
            List <Hashtable> returnListFound = new List<Hashtable>();
            char[] splitchar = {'\r','\n'};

            TextAsset fileContent = getFileContent(type);
            String fileText = fileContent.text;
            // When the asset's text comes back empty, the raw bytes are decoded with the system
            // default encoding instead.
            if (fileText == "")
                fileText = System.Text.Encoding.Default.GetString(fileContent.bytes);
            int orderNum = -1;
            foreach (string li in fileText.Split(splitchar, StringSplitOptions.RemoveEmptyEntries))
            {
                // Each non-empty line has the form "id;text", and anything after a second ';' is
                // dropped. Lines starting with '#' are skipped. For example, "12;Call
                // back#tonight" is kept only if 12 is in this type's reminder list, with order
                // equal to its position there.
                string[] tabEntry = li.Split(';');
                if (li[0] == '#') // comment
                    continue;
                
                orderNum = isAvailable(type, tabEntry[0]);
                if (orderNum != -1) {
                    returnListFound.Add(buildReminderHashtable(tabEntry[0], tabEntry[1], type, orderNum));
                }
            }

            return returnListFound;
        }

        private static Hashtable buildReminderHashtable(String number, String text, Constants.NoteType type, int order) {
            Hashtable foundLine = new Hashtable();
            foundLine.Add("number", number);
            foundLine.Add("text", text);
            
            if (type == Constants.NoteType.Todo) {
                if (isAvailable(Constants.NoteType.Done, number) != -1) {
                    foundLine.Add("done", true);
                } else {
                    foundLine.Add("done", false);
                }

            }

            foundLine.Add("order", order);
                    
            return foundLine;
        }

        private static TextAsset getFileContent(Constants.NoteType type) {
        	String fileName = "";
             
            switch (type)
            {
                case Constants.NoteType.Note:
                    fileName = "AnnaNotes";
                    break;
                
                case Constants.NoteType.Todo:
                    fileName = "AnnaTodo";
                    break;

                case Constants.NoteType.Memo:
                    fileName = "AnnaMemo";
                    break;
                default:
                    Debug.LogError("Unrecognized type");
                    break;
            }

            String filePath = fileName + TextManager.getLanguageSuffix();

            TextAsset document = Resources.Load("Notes/" + filePath) as TextAsset;
            if (document == null){
                filePath = fileName + "_EN";
                document = Resources.Load("Notes/" + filePath) as TextAsset;
            }
                
            return document;
        }

        public static void clearNotes() {
            if (null != Variables.Notes)
                Variables.Notes.Clear();
        }

        public static void clearTodo() {
            if (null != Variables.Todo)
                Variables.Todo.Clear();

            if (null != Variables.Done)
                Variables.Done.Clear();
        }

        public static void clearMemo() {
            if (null != Variables.Memos)
                Variables.Memos.Clear();
        }

        /// <summary>
        /// Done is not counted, so Done IDs alone still count as empty. MenuManager hides the Notes
        /// icon based on this result.
        /// </summary>
        public static bool isEmpty(){
            int numberReminder = 0;

            if (null != Variables.Notes)
                numberReminder += Variables.Notes.Count();

            if (null != Variables.Todo)
                numberReminder += Variables.Todo.Count();

            if (null != Variables.Memos)
                numberReminder += Variables.Memos.Count();

            if (numberReminder == 0)
                return true;

            return false;
        }

        public static bool addReminder(String valuesToAdd, Constants.NoteType type) {
            List<int> listChecked = Variables.getReminderList(type);
            // Returns true only when getListToAdd yields at least one value; those values are then
            // added to this type's list.
            List<int> valuesForChecked = VariableManager.getListToAdd(valuesToAdd, listChecked);

            if (null != valuesForChecked) {
                if (valuesForChecked.Count() > 0) {
                    Variables.addNewReminderList(valuesForChecked, type);
                    return true;
                }
                return false;
            }
            return false;
        }

        public static bool removeReminder(String valuesToRemove, Constants.NoteType type) {
            List<int> listChecked = Variables.getReminderList(type);

            // The list is replaced only when one exists; the result is true either way.
            if (null != listChecked)
                Variables.replaceReminderList(VariableManager.getListAfterRemove(valuesToRemove, listChecked), type); 
            return true;
        }
    }

}
