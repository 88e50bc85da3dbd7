/*
 * Parses and builds semicolon-separated lists of ints or strings, and uses them to add or remove
 * entries in string variables kept by AC's GlobalVariables. It also writes and reads one save file
 * per slot under Application.persistentDataPath. saveVariables gathers cursor, map, local-variable
 * and reminder state from Variables into "key=value|" records. loadVariables clears those stores,
 * parses each record and pushes it back into Variables. getList and getListOfInteger are the
 * parsers both halves share, and buildString and buildLVars are their inverses, so the keys and
 * separators written on save must match the ones checked on load.
 */
using UnityEngine;
using System.IO;
using AC;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Ralvanor
{
    public static class VariableManager
    {
        /// <summary>
        /// Returns the values in valuesToAdd that are not already in existingList, keeping their
        /// order. For example "1;2;3" with [2] gives [1,3]. Returns null, never an empty list, when
        /// nothing is new or valuesToAdd is empty.
        /// </summary>
        public static List<int> getListToAdd (string valuesToAdd, List<int> existingList)
        {
            List<int> newList = manageList(valuesToAdd, existingList, true);
            if (newList != null) 
            {
                if (newList.Count > 0)
                { return newList; }
                
            }
            return null;

        }

        /// <summary>
        /// String form of the add filter. The comparison here is case-sensitive, unlike the
        /// case-insensitive check in concatNewValues.
        /// </summary>
        public static List<string> getListToAdd(string valuesToAdd, List<string> existingList)
        {
            List<string> newList = manageList(valuesToAdd, existingList, true);
            if (newList != null)
            {
                if (newList.Count > 0)
                { return newList; }

            }
            return null;

        }

        /// <summary>
        /// Returns the items of existingList not named in valuesToRemove; for example [1,2,3] with
        /// "2" gives [1,3]. An empty valuesToRemove keeps every item. The result is null when every
        /// item is removed or existingList is null.
        /// </summary>
        public static List<int> getListAfterRemove(string valuesToRemove, List<int> existingList)
        {
            List<int> newList = manageList(valuesToRemove, existingList, false);
            if (newList != null)
            {
                if (newList.Count > 0)
                { return newList; }

            }
            return null;

        }

        public static List<string> getListAfterRemove(string valuesToRemove, List<string> existingList)
        {
            List<string> newList = manageList(valuesToRemove, existingList, false);
            if (newList != null)
            {
                if (newList.Count > 0)
                { return newList; }

            }
            return null;

        }

        /// <summary>
        /// isToAdd only chooses which side is the parsed string. When adding, parsed values are
        /// filtered against existingList. When removing, existingList is filtered against the
        /// parsed values. Either way the result is the items of the first list that are absent from
        /// the second, in order, and duplicates in the first list are kept. int.Parse throws
        /// FormatException on a non-numeric entry.
        /// </summary>
        public static List<int> manageList(string valuesToManage, List<int> existingList, bool isToAdd)
        {
            List<int> listValuesToManage = new List<int>();
            List<int> listParent = new List<int>();
            List<int> returnList = new List<int>();

            if (isToAdd)
            {
                listValuesToManage = getListOfInteger(valuesToManage);
                listParent = existingList;
            }
            else
            {
                listValuesToManage = existingList;
                listParent = getListOfInteger(valuesToManage);
            }
            // An empty string parses to null, so adding nothing returns null here, and so does
            // removing from a null existingList.
            if (listValuesToManage == null)
            { return null; }

            // With no second list there is nothing to filter against, so every item is copied.
            if (listParent != null)
            {
                foreach (int newValue in listValuesToManage)
                {
                    if (!listParent.Contains(newValue))
                    { returnList.Add(newValue); }
                }

            }
            else
            {
                foreach (int newValue in listValuesToManage)
                { returnList.Add(newValue); }

            }
            // An empty result becomes null, so callers only have to test for null.
            if (returnList != null)
            {
                if (returnList.Count > 0)
                {
                    return returnList;
                }

            }
            return null;


        }

        /// <summary>
        /// Same algorithm as the int overload. List&lt;string&gt;.Contains compares ordinally and
        /// case-sensitively.
        /// </summary>
        public static List<string> manageList(string valuesToManage, List<string> existingList, bool isToAdd)
        {
            List<string> listValuesToManage = new List<string>();
            List<string> listParent = new List<string>();
            List<string> returnList = new List<string>();



            if (isToAdd)
            {
                listValuesToManage = getList(valuesToManage);
                listParent = existingList;
            }
            else
            {
                listValuesToManage = existingList;
                listParent = getList(valuesToManage);
            }
            if (listValuesToManage == null)
            { return null; }
            if (listParent != null)
            {
                foreach (string newValue in listValuesToManage)
                {

                    if (!listParent.Contains(newValue))
                    { returnList.Add(newValue); }


                }
            }
            else
            {
                foreach (string newValue in listValuesToManage)
                { returnList.Add(newValue); }

            }
            if (returnList != null)
            {
                if (returnList.Count > 0)
                {
                    return returnList;
                }

            }
            return null;


        }

        /// <summary>
        /// Appends to the stored string each value not already present, ignoring case. For example,
        /// stored "a;b" plus "B;c" becomes "a;b;c" and returns true. Returns false when valuesToAdd
        /// is empty or every value already exists. New values are checked only against the stored
        /// list, not against each other, so "c;c" appends both copies.
        /// </summary>
        public static bool addValuesToGlobalVariable(int globalVariableID, string valuesToAdd)
        {
            bool modifiedList = false; 
            if (valuesToAdd != "")
            {
                string newList = "";
                string currentValue = GlobalVariables.GetStringValue(globalVariableID);
                List<string> list = getList(valuesToAdd);
                List<string> currentlist = getAvailableValues(globalVariableID);

                // currentlist is null when the stored string is empty. In that case valuesToAdd is
                // stored exactly as given, without filtering or a leading ';'.
                if (currentlist != null)
                {
                    string values = concatNewValues(currentlist, list);
                    if (values != "")
                    {
                        modifiedList = true; 
                    }
                    // Each appended value carries its own leading ';', so it joins directly onto
                    // the existing text. If the stored text already ends in ';', an empty piece
                    // appears, and getList skips it.
                    newList = currentValue + values;
                }
                else
                {
                    newList = valuesToAdd;
                    modifiedList = true; 

                }
                GlobalVariables.SetStringValue(globalVariableID, newList);
            }
            if (modifiedList)
            { return true; }
            else { return false; }
 
        }

        /// <summary>
        /// Reads and parses the stored string; returns null when that string is empty.
        /// </summary>
        static List<string> getAvailableValues(int globalVariableID)
        {
            return getList(GlobalVariables.GetStringValue(globalVariableID));
        }

        /// <summary>
        /// Uses the LINQ Contains overload with OrdinalIgnoreCase and prefixes every new value with
        /// ';', giving for example ";c;d". Returns an empty string when nothing is new.
        /// </summary>
        static string concatNewValues(List<string> availableValuesList, List<string> listOfValues)
        {
            string resultValue = "";

            foreach (string value in listOfValues)
            {
                if (!availableValuesList.Contains(value, System.StringComparer.OrdinalIgnoreCase))
                {
                    resultValue = resultValue + ";" + value;
                }

            }
            return resultValue;
        }

        /// <summary>
        /// Rewrites the stored string with only the remaining entries; for example "a;b;c" minus
        /// "B" stores "a;c". An empty valuesToRemove keeps every entry but still drops empty pieces
        /// from the stored text. An empty stored value is written back as "".
        /// </summary>
        public static void removeValuesFromGlobalVariable(int globalVariableID, string valuesToRemove)
        {
            List<string> list = getList(valuesToRemove);
            List<string> currentlist = getAvailableValues(globalVariableID);

            string values = removeValues(currentlist, list);

            GlobalVariables.SetStringValue(globalVariableID, values);

        }

        /// <summary>
        /// Keeps entries not listed for removal, ignoring case, and joins them with ';'. The
        /// trailing separator is cut off, so a full removal returns "".
        /// </summary>
        static string removeValues (List<string> availableValuesList, List<string> listOfValues)
        {
            string resultValue = "";

            if (availableValuesList != null)
            {
                foreach (string value in availableValuesList)
                {
                    if (listOfValues == null || !listOfValues.Contains(value, System.StringComparer.OrdinalIgnoreCase))

                    {
                        resultValue = resultValue + value + ";" ;
                    }

                }
                if (resultValue != "")
                {
                    resultValue = resultValue.Substring(0, resultValue.Length - 1);
                }
            }
            return resultValue;
        }

        /// <summary>
        /// Splits on ';' and drops empty pieces, so "a;;b;" gives [a,b]. An empty string gives
        /// null, while ";" gives an empty list.
        /// </summary>
        public static List<string> getList(string variablesList)
        {
            if (variablesList != "")
            {
                string[] array = variablesList.Split(';');
                List<string> list = new List<string>();
                for (int i = 0; i < array.Length; i++)
                {
                    if (array[i] != "")
                    { list.Add(array[i]); }
                }
                return list;
            }
            return null;
        }

        /// <summary>
        /// Same splitting as getList. Each non-empty piece goes through int.Parse, which throws
        /// FormatException on non-numeric text.
        /// </summary>
        public static List<int> getListOfInteger(string variablesList)
        {
            if (variablesList != "")
            {
                string[] array = variablesList.Split(';');
                List<int> list = new List<int>();
                for (int i = 0; i < array.Length; i++)
                { 
                    if (array[i] != "")
                        {list.Add(int.Parse(array[i])); }
                }

                return list;
            }
            return null;
        }

        /// <summary>
        /// type "GlobalVariable" searches the global variables and any other string searches the
        /// local ones. Labels must match exactly. The loop does not stop at a match, so the id of
        /// the last matching variable wins, and 0 is returned when none matches.
        /// </summary>
        public static int getGVarID(string GVarName, string type)
        {
            List<GVar> varList = new List<GVar>();
            if (type == "GlobalVariable")
            {
                varList = GlobalVariables.GetAllVars();
            }
            else
            {
                varList = LocalVariables.GetAllVars();
            }
            int id = 0;
            foreach (GVar var in varList)
            {
                if (var.label == GVarName)
                { id = var.id; }
            }
            return id;
        }

        /// <summary>
        /// The three booleans are always written, as "True" or "False" from bool.ToString. The
        /// other records appear only when non-empty, for example
        /// "CursorEnabled=True|CursorPoint=False|MapAvailable=True|Map=a;b|Note=3;7|". Reminder
        /// keys use the NoteType member name, which loadVariables matches again with
        /// Enum.IsDefined. runningSave selects the slot file.
        /// </summary>
        public static void saveVariables(string runningSave = "0")
        {
            Debug.Log("Save on FILESAVE number: " + runningSave);

            string values = "";

            string LVarS = buildLVars();
            string Map = buildString(Variables.getMapHotspots());
            string Notes = buildReminderString(Constants.NoteType.Note);
            string Todo = buildReminderString(Constants.NoteType.Todo);
            string Done = buildReminderString(Constants.NoteType.Done);
            string Memo = buildReminderString(Constants.NoteType.Memo);
            bool cursorEnabled = Variables.getCursor();
            bool cursorPoint = Variables.getCursorPoint(); 
            bool mapAvailable = Variables.getMapAvailable();

            values = values + "CursorEnabled=" + cursorEnabled.ToString() + "|";
            values = values + "CursorPoint=" + cursorPoint.ToString() + "|";
            values = values + "MapAvailable=" + mapAvailable.ToString() + "|";

            // Empty lists are left out of the file, which is why loadVariables clears every list
            // before reading.
            if (Map != "")
            {
                values = values + "Map=" + Map + "|";
            }
            if (LVarS != "")
            {
                values = values + "LVars=" + LVarS + "|";
            }
            if (Notes != "")
            {
                values = values + Constants.NoteType.Note.ToString() + "=";
                values = values + Notes + "|";
            }
            if (Todo != "")
            {
                values = values + Constants.NoteType.Todo.ToString() + "=";
                values = values + Todo + "|";
            }
            if (Done != "")
            {
                values = values + Constants.NoteType.Done.ToString() + "=";
                values = values + Done + "|";
            }
            if (Memo != "")
            {
                values = values + Constants.NoteType.Memo.ToString() + "=";
                values = values + Memo + "|";
            }
            // WriteAllText replaces the whole slot file each time.
            File.WriteAllText(getFilePath(runningSave), values);

        }
        static string buildReminderString(Constants.NoteType type)
        {
            List<int> noteList = Variables.getReminderList(type);

            return buildString(noteList);
        }

        /// <summary>
        /// Joins ints with ';', so [3,7] gives "3;7"; a null or empty list gives "".
        /// </summary>
        static string buildString(List<int> list)
        {
            string values = "";
            if (list != null)
            {
                foreach (int value in list)
                {
                    values = values + value.ToString() + ";";
                }

            }
            if (values.Length > 0)
            {
                values = values.Substring(0, values.Length - 1);
            }
            return values;

        }

        /// <summary>
        /// Entries must not contain ';' or '|', since those are the separators the loader splits
        /// on.
        /// </summary>
        static string buildString(List<string> list)
        {
            string values = "";
            if (list != null)
            {
                foreach (string value in list)
                {
                    values = values + value + ";";
                }

            }
            if (values.Length > 0)
            {
                values = values.Substring(0, values.Length - 1);
            }
            return values;

        }

        /// <summary>
        /// Each Hashtable becomes "name:scene:value" and entries are joined by ';', for example
        /// "door:Hall:1;lamp:Cellar:0". Each table needs all three keys. Fields must not contain
        /// ':', ';' or '|'.
        /// </summary>
        static string buildLVars()
        {
            string values = "";
            foreach (Hashtable singleData in Variables.LVarToActivate)
            {
                values = values + singleData["name"].ToString() + ":";
                values = values + singleData["scene"].ToString() + ":";
                values = values + singleData["value"].ToString() + ";";
            }
            if (values.Length > 0)
            {
                values = values.Substring(0, values.Length - 1);
            }
            return values;

        }

        /// <summary>
        /// If the slot file is missing or empty, nothing is changed and the current in-memory state
        /// stays.
        /// </summary>
        public static void loadVariables(string runningSave = "0")
        {
            Debug.Log("Load from FILESAVE number: " + runningSave);

            if (File.Exists(getFilePath(runningSave)))
            {

                string entirevalue = File.ReadAllText(getFilePath(runningSave));
                int indexE = 0;
                int startSub = 0;
                Constants.NoteType noteType;
                string key = "";

                if (entirevalue != "")
                {
                    // Dropping the final '|' keeps Split from producing an empty last record. On
                    // such a record IndexOf returns -1, and Substring(0, -1) would throw.
                    if (entirevalue.Substring(entirevalue.Length - 1) == "|")
                    {
                        entirevalue = entirevalue.Substring(0, entirevalue.Length - 1);
                    }

                    // Lists left empty in the save aren't written: empty them before reading it
                    foreach (Constants.NoteType type in System.Enum.GetValues(typeof(Constants.NoteType)))
                        Variables.replaceReminderList(new List<int>(), type);
                    Variables.setMapHotspots(new List<string>());
                    Variables.LVarToActivate.Clear();

                    // Each record splits at its first '=', so a value may itself contain '='.
                    // Records may come in any order, and keys not recognized here are ignored.
                    foreach (string line in entirevalue.Split('|'))
                    {
                        indexE = line.IndexOf('=');
                        startSub = indexE + 1;
                        key = line.Substring(0, indexE);

                        // Enum.IsDefined with a string matches member names case-sensitively,
                        // which is exactly what saveVariables wrote with ToString.
                        if (System.Enum.IsDefined(typeof(Constants.NoteType), key))
                        {
                            noteType = (Constants.NoteType)System.Enum.Parse(typeof(Constants.NoteType), key);
                            fillReminderVariable(line.Substring(startSub, line.Length - startSub), noteType);
                        }
                        else if (key == "LVars")
                        {
                            // Every ';' entry must have at least three ':' parts, or the array
                            // index throws. The parts go to activateLocalVariable as name, scene
                            // and value.
                            Variables.LVarToActivate.Clear();
                            foreach (string singleData in line.Substring(startSub, line.Length - startSub).Split(';'))
                            {
                                string[] arrayData = singleData.Split(':');
                                Variables.activateLocalVariable(arrayData[0], arrayData[1], arrayData[2]);

                            }
                        }
                        else if (key == "Map")
                        {
                            fillMap(line.Substring(startSub, line.Length - startSub));
                        }
                        else if (key == "MapAvailable")
                        {
                            // MapAvailable and CursorEnabled stay true unless the text is "false"
                            // in any case, while CursorPoint stays false unless it is "true".
                            // Unexpected text therefore turns the map and cursor on but leaves the
                            // cursor point off.
                            bool mapAvailable = true;
                            if (line.Substring(startSub, line.Length - startSub).ToLower() == "false")
                            {
                                mapAvailable = false;
                            }
                            Variables.setMapAvailable(mapAvailable);
                        }
                        else if (key == "CursorEnabled")
                        {
                            bool cursorEnabled = true;
                            if (line.Substring(startSub, line.Length - startSub).ToLower() == "false")
                            {
                                cursorEnabled = false;
                            }
                            Variables.setCursor(cursorEnabled);
                        }
                        else if (key == "CursorPoint")
                        {
                            bool cursorPoint = false;
                            if (line.Substring(startSub, line.Length - startSub).ToLower() == "true")
                            {
                                cursorPoint = true;
                            }
                            Variables.setCursorPoint(cursorPoint);
                        }
                    }

                    // Runs only after every record has been applied, so the two icon menus see the
                    // restored state.
                    MenuManager.turnMenuOnIfNotEmpty("Map Icon");  
                    MenuManager.turnMenuOnIfNotEmpty("Notes Icon");                 
                }
            }
            

        }

        /// <summary>
        /// A value of "" would pass null into replaceReminderList, since getListOfInteger returns
        /// null for an empty string.
        /// </summary>
        static void fillReminderVariable(string newValues, Constants.NoteType type)
        {
            Variables.replaceReminderList(getListOfInteger(newValues), type);
        }

        /// <summary>
        /// Same as above for the map: an empty value passes null to setMapHotspots.
        /// </summary>
        static void fillMap(string newValues)
        {
            Variables.setMapHotspots(getList(newValues));

        }

        /// <summary>
        /// For example runningSave "2" gives persistentDataPath + "/2_TheSundew_save", so each
        /// distinct slot string gets its own file.
        /// </summary>
        static string getFilePath(string runningSave)
        {
            return Application.persistentDataPath + "/" + runningSave + "_TheSundew_save";
        }


    }
}
