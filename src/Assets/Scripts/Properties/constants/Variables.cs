/*
 * Keeps game state shared across scenes as static fields: a list of scene-local variable entries,
 * four numbered reminder lists, hotspot name lists for the map and disabled hotspots, and map and
 * cursor flags. The local-variable list is built from parallel name, scene and value arrays when
 * the class is first used, and again on reset. After that, activateLocalVariable updates or
 * appends entries and the check methods search them. The instantiate methods turn the project's
 * option enums into the exact strings used for variables, scenes, sounds, outfits, fonts and
 * conversations. resetAll returns every field to its starting state.
 */
using System; 
using System.Collections;
using System.Collections.Generic;
using AC;
using UnityEngine;
using static Ralvanor.Constants;
namespace Ralvanor{
    /// <summary>
    /// Singleton shell around static state. Every field and method except Instance is static, so
    /// the single instance holds no data of its own.
    /// </summary>
    public sealed class Variables{

        private static readonly Variables instance = new Variables();

        /// <summary>
        /// Each entry holds string values under the keys "name", "scene" and "value". This starting
        /// empty list is replaced by the static constructor, because field initialisers run before
        /// the static constructor body.
        /// </summary>
        public static List<Hashtable> LVarToActivate = new List<Hashtable>(); //type 0: lvar name, theScene, value
        /// <summary>
        /// Starting values of this flag and the two cursor flags below match what resetAll
        /// restores.
        /// </summary>
        public static bool MapAvailable = true;
        public static bool isCursorEnabled = true;
        public static bool isCursorPoint = false;
        /// <summary>
        /// Reminder lists are keyed by NoteType through the methods below. They can become null if
        /// replaceReminderList is given null, so the add and reset paths check for null first.
        /// </summary>
        public static List<int> Notes = new List<int>();
        public static List<int> Todo = new List<int>();
        public static List<int> Done = new List<int>();
        public static List<int> Memos = new List<int>();
        /// <summary>
        /// Kept in order as added, with duplicates; addMapHotspots appends and setMapHotspots swaps
        /// in the caller's list.
        /// </summary>
        public static List<string> MapAvailableHotspots = new List<string>();
        /// <summary>
        /// Private, but getDisabledHotspots returns the live list and setDisabledHotspots adopts
        /// the caller's list. Clearing it therefore also empties whatever list the caller passed
        /// in.
        /// </summary>
        private static List<string> DisabledHotspots = new List<string>();

        /// <summary>
        /// Runs once before the class is first used, so the default entries exist before any check
        /// or activate call.
        /// </summary>
        static Variables(){

        
        // Builds the 22 default entries: 11 police ones, then 11 Abashiri ones, then none from the
        // castle arrays.
        LVarToActivate = initLVars();
        }

        /// <summary>
        /// Private so that Instance stays the only way to get an object of this class.
        /// </summary>
        Variables(){}

        //this piece can be added for all global variables
        public static void activateLocalVariable(string localVariable, string sceneNumber, string value){
            // Set when at least one existing entry had its value changed, so that no duplicate
            // entry is appended.
            bool check = false;
    

            // Goes through every entry without stopping early, so any entries that share the name
            // all get the new value.
            foreach (Hashtable item in LVarToActivate){
                
                // Matches on name only, exact and case-sensitive, while the check methods ignore
                // case and also compare the scene. So "DrugWasTaken" updates the default
                // s1_flat_night entry whatever sceneNumber is passed, but "drugwastaken" is
                // appended as a new entry.
                if(item["name"].ToString() == localVariable){
                    item["value"] = value;
                    check = true;
                }
            }

            // sceneNumber is only used here, when no entry with this name exists yet.
            if (!check)
            {
                // Uses the same three keys as addToVariableList, which checkLocalVariableValue
                // relies on when it reads each entry.
                Hashtable localvar = new Hashtable();
                localvar.Add("name",localVariable); 
                localvar.Add("scene",sceneNumber); 
                localvar.Add("value",value); 
                
                
                LVarToActivate.Add(localvar);

                
            }

            

        }
        //this piece can be added for all global variables
        public static bool checkBoolLocalVariable(string localVariable, string sceneName, BoolValue value){

            // Turns the enum into its member name, which is then compared case-insensitively with
            // the stored text such as "True" or "False".
            return checkLocalVariableValue(localVariable, sceneName, (value).ToString()); 
        }

        public static bool checkStringLocalVariable(string localVariable, string sceneName, string value){

            return checkLocalVariableValue(localVariable, sceneName, value); 
        }

        public static bool checkIntegerLocalVariable(string localVariable, string sceneName, int value){

            // The integer becomes its decimal text, so 3 only matches a stored value of "3".
            return checkLocalVariableValue(localVariable, sceneName, value.ToString()); 
        }

        /// <summary>
        /// Returns true when any entry matches name, scene and value together, all compared
        /// case-insensitively. For example, the default entry {JimmyIsHere, s4_police_IT, "True"}
        /// matches the arguments ("jimmyishere", "S4_POLICE_IT", "true"). The same name with a
        /// different scene or value gives false.
        /// </summary>
        public static bool checkLocalVariableValue(string localVariable, string sceneName, string stringToCheck){
            bool check = false;

        

            // Loop through all local variable entries.
            foreach (Hashtable item in LVarToActivate){
                
                // Each entry must have non-null values under all three keys, because ToString is
                // called on each one. Case is folded on both sides, so scene names built from enum
                // member names and ones typed by hand still compare as equal.
                if(item["name"].ToString().ToLower() == localVariable.ToLower()
                && item["scene"].ToString().ToLower() == sceneName.ToLower() && item["value"].ToString().ToLower() == stringToCheck.ToLower()){
                    check = true;
                }
            }

            return check;
        }

        /// <summary>
        /// Returns the live list, not a copy, so anything a caller adds or changes shows up in
        /// later checks. After resetAll the list is a new object, and a reference taken earlier
        /// keeps the old entries.
        /// </summary>
        public static List<Hashtable> getLocalVariableToActivate(){
            return LVarToActivate;
        }

        /// <summary>
        /// Appends the numbers to the list picked by type, keeping any duplicates and the caller's
        /// order. If that list is currently null, the caller's list object itself becomes the
        /// stored list, so later changes to either are shared.
        /// </summary>
        public static void addNewReminderList(List<int> reminderNumbers, Constants.NoteType type){
            switch(type){
                case Constants.NoteType.Note:
                    if (Notes != null){
                        Notes.AddRange(reminderNumbers);
                    }else {
                        Notes = reminderNumbers;
                    }                    

                    break;
                case Constants.NoteType.Todo: 
                    if (Todo != null){
                        Todo.AddRange(reminderNumbers);
                    }else {
                        Todo = reminderNumbers;
                    }    
                    break;
                case Constants.NoteType.Done:
                    if (Done != null){
                        Done.AddRange(reminderNumbers);
                    }else {
                        Done = reminderNumbers;
                    }    

                break;

                case Constants.NoteType.Memo:
                    if (Memos != null){
                        Memos.AddRange(reminderNumbers);
                    }else {
                        Memos = reminderNumbers;
                    }    
                break;

                // An unknown type is logged and nothing is changed.
                default:
                    Debug.LogError("Unrecognized type");

                break;
            }
            
        }
        

        /// <summary>
        /// Returns the stored list itself, not a copy, which may be null after
        /// replaceReminderList(null). An unknown type is logged and returns null.
        /// </summary>
        public static List<int> getReminderList(Constants.NoteType type){
            switch(type){
                case Constants.NoteType.Note:
                    return Notes;
                  

                case Constants.NoteType.Todo:
                    return Todo;
                    

                case Constants.NoteType.Done:
                    return Done;

                case Constants.NoteType.Memo:
                    return Memos;
                
                default:
                    Debug.LogError("Unrecognized type");
                    return null;
            }
            
            
        }

        /// <summary>
        /// Empties the old list in place before swapping in the caller's list. Anyone still holding
        /// the old reference, for example from getReminderList, sees it empty. The new list is
        /// stored as given, with no copy and no null check.
        /// </summary>
        public static void replaceReminderList(List<int> newList, Constants.NoteType type){
            switch(type){
                case Constants.NoteType.Note:
                    if(Notes != null){Notes.Clear();}
                    Notes = newList;

                    break;
                case Constants.NoteType.Todo: 
                    if(Todo != null){Todo.Clear();}
                    Todo = newList;

                    break;
                case Constants.NoteType.Done:
                    if(Done != null){Done.Clear();}
                    Done = newList;

                break;

                case Constants.NoteType.Memo:
                    if(Memos != null){Memos.Clear();}
                    Memos = newList;

                break;

                default:
                    Debug.LogError("Unrecognized type");

                break;
            }
            
        }

        
        /// <summary>
        /// Clears in place, so a list given earlier to setDisabledHotspots is emptied as well.
        /// </summary>
        public static void clearDisabledHotspots(){
            DisabledHotspots.Clear();
        }

        /// <summary>
        /// Stores the caller's list object, so both share later changes; a null argument is stored
        /// as is.
        /// </summary>
        public static void setDisabledHotspots(List<string> list){
            DisabledHotspots = list;
        }

        public static List<string> getDisabledHotspots(){
            return DisabledHotspots;
        }


        /// <summary>
        /// Appends in order and keeps duplicates. A null argument is logged and returns false, with
        /// the stored list unchanged.
        /// </summary>
        public static bool addMapHotspots(List<string> list){
            if(list != null){
                MapAvailableHotspots.AddRange(list);
                return true;
            }else {
                Debug.LogError("Error: try to add null list in Map Hotspots");
                return false;
            }

            
            
        }

        /// <summary>
        /// The clear happens before the null check, so a null argument still empties the current
        /// list and then returns false. After a successful call the stored list is the caller's own
        /// list.
        /// </summary>
        public static bool setMapHotspots(List<string> newList){
            MapAvailableHotspots.Clear();
            if(newList != null)
            {
                MapAvailableHotspots = newList; // if i set to a new list, it will discard first all references
                return true;
            }else{
                return false;
            }
            
        }

        public static List<string> getMapHotspots(){
            return MapAvailableHotspots;
            
        }

        

        public static void setMapAvailable(bool available){
            MapAvailable = available;
        }

        public static bool getMapAvailable(){
            return MapAvailable;
        }

        /// <summary>
        /// Treats null and zero items the same, so callers never need a separate null check.
        /// </summary>
        public static bool isMapHotspotsEmpty(){
            if(MapAvailableHotspots == null){
                return true;
            }
            if(MapAvailableHotspots.Count == 0) {
                return true;
            }

            return false;
        }

        public static void setCursor(bool enabled){
            isCursorEnabled = enabled;
        }

        public static bool getCursor(){
            return isCursorEnabled;
        }

        public static void setCursorPoint(bool isPoint){
            isCursorPoint = isPoint;
        }

        public static bool getCursorPoint () {
            return isCursorPoint;
        }

        /// <summary>
        /// Restores all state to what the static constructor and field initialisers set up. Only
        /// the local-variable list is replaced with a new object, with value changes and added
        /// entries dropped. The other lists are cleared in place, which also empties any list a
        /// caller passed in earlier through the set, replace or null-branch add methods.
        /// </summary>
        public static void resetAll(){
            MapAvailable = true;
            
            isCursorEnabled = true;
            isCursorPoint = false;
            
            // Builds a new list instead of clearing the old one, so the 22 default entries come
            // back with their starting values.
            LVarToActivate = initLVars();

            if(Notes != null){Notes.Clear();}
            if(Todo != null){Todo.Clear();}
            if(Done != null){Done.Clear();}
            if(Memos != null){Memos.Clear();}

            if(MapAvailableHotspots != null){MapAvailableHotspots.Clear();}
            if(DisabledHotspots != null){DisabledHotspots.Clear();}
            
            
            
        }

        /// <summary>
        /// Nests three addToVariableList calls on one list, so police entries come first, then
        /// Abashiri, then castle. The castle arrays are empty and add nothing.
        /// </summary>
        private static List<Hashtable> initLVars(){
            return addToVariableList(addToVariableList(addToVariableList(new List<Hashtable>(), getPoliceVariableNames(), getPoliceSceneNames(), getPoliceVariableValues()), getAbashiriVariableNames(), getAbashiriSceneNames(), getAbashiriVariableValues()), getCastleVariableNames(), getCastleSceneNames(), getCastleVariableValues());
        }

        /// <summary>
        /// Returns the enum member's name as text, the same text the default entries store from
        /// ToString. The result can therefore be passed straight to activateLocalVariable and the
        /// check methods. An unrecognised option is logged and returns an empty string.
        /// </summary>
        public static string instantiateVariableName(Constants.LVAR_OPTIONS variableOptions){
            var variable = "";

            switch(variableOptions){
                case Constants.LVAR_OPTIONS.DrugWasTaken:
                    variable = "DrugWasTaken";
                break;
                case Constants.LVAR_OPTIONS.TaxiWasCalled: 
                    variable = "TaxiWasCalled";
                break;
                case Constants.LVAR_OPTIONS.IsBottaxiVisible:
                    variable = "IsBottaxiVisible";
                break;
                case Constants.LVAR_OPTIONS.IchiroIsHere: 
                    variable = "IchiroIsHere";
                break;
                case Constants.LVAR_OPTIONS.JimmyIsHere:
                    variable = "JimmyIsHere";
                break;
                case Constants.LVAR_OPTIONS.DonnaIsHere:
                    variable = "DonnaIsHere";
                break;
                case Constants.LVAR_OPTIONS.FilledDartsDeposited:
                    variable = "FilledDartsDeposited";
                break;
                case Constants.LVAR_OPTIONS.RestaurantTerrace:
                    variable =  "RestaurantTerrace";
                break;
                case Constants.LVAR_OPTIONS.MenAreHere:
                    variable =  "MenAreHere";
                break;
                case Constants.LVAR_OPTIONS.AfterCutscene:
                    variable =  "AfterCutscene";
                break;
                case Constants.LVAR_OPTIONS.CutsceneReadyToStart:
                    variable = "CutsceneReadyToStart";
                break;
                
                case Constants.LVAR_OPTIONS.HouseLightsOff:
                    variable = "HouseLightsOff";
                break;
                case Constants.LVAR_OPTIONS.BeekeeperBowlEated:
                    variable = "BeekeeperBowlEated";
                break;
                case Constants.LVAR_OPTIONS.BeekeeperTalkedAboutRing:
                    variable = "BeekeeperTalkedAboutRing";
                break;
                case Constants.LVAR_OPTIONS.BeekeperRingWasSeen:
                    variable = "BeekeperRingWasSeen";
                break;
                case Constants.LVAR_OPTIONS.DigicodeWasSeen:
                    variable = "DigicodeWasSeen";
                break;
                case Constants.LVAR_OPTIONS.BatteryIsCharged:
                    variable = "BatteryIsCharged";
                break;
                case Constants.LVAR_OPTIONS.CyborgToldAboutBattery: 
                    variable = "CyborgToldAboutBattery";
                break;
                case Constants.LVAR_OPTIONS.CyborgMovedToDesk:
                    variable = "CyborgMovedToDesk";
                break;
                case Constants.LVAR_OPTIONS.ScramblerWasTested:
                    variable = "ScramblerWasTested";
                break;
                case Constants.LVAR_OPTIONS.GlueIsReady:
                    variable = "GlueIsReady";
                break;
                case Constants.LVAR_OPTIONS.TrainCutsceneWasPlayed:
                    variable = "TrainCutsceneWasPlayed";
                break;
                default: 
                    Debug.LogError("Unrecognized LVAR Option");
                break;
}

return variable;
        }

        /// <summary>
        /// Starts from "s1_flat_night", so an unrecognised option is logged and still returns that
        /// scene instead of an empty string. Each case returns the member's own name, matching the
        /// scene text stored in the default entries.
        /// </summary>
        public static string instantiateSceneName(Constants.SCENE_NAME_OPTIONS sceneOptions){
            string sceneName = "s1_flat_night";
            switch(sceneOptions){
                case Constants.SCENE_NAME_OPTIONS.s1_flat_night:
                    sceneName = "s1_flat_night";
                    break;
                case Constants.SCENE_NAME_OPTIONS.s2_police_entrance:
                    sceneName = "s2_police_entrance";
                break;
                case Constants.SCENE_NAME_OPTIONS.s3_police_floor_58:
                    sceneName = "s3_police_floor_58";
                break;
                case Constants.SCENE_NAME_OPTIONS.s4_police_IT:
                    sceneName = "s4_police_IT";
                break;
                case Constants.SCENE_NAME_OPTIONS.s5_police_laboratory:
                    sceneName = "s5_police_laboratory";
                break;
                case Constants.SCENE_NAME_OPTIONS.s6_police_floor_57:
                    sceneName = "s6_police_floor_57";
                break;
                case Constants.SCENE_NAME_OPTIONS.s7_police_meeting:
                    sceneName = "s7_police_meeting";
                break;
                case Constants.SCENE_NAME_OPTIONS.s8_police_lockers:
                    sceneName = "s8_police_lockers";
                break;
                case Constants.SCENE_NAME_OPTIONS.s10_minegishi_heights:
                    sceneName = "s10_minegishi_heights";
                break;
                case Constants.SCENE_NAME_OPTIONS.s11_restaurant:
                    sceneName = "s11_restaurant";
                break;
                case Constants.SCENE_NAME_OPTIONS.s12_bathroom_restaurant:
                    sceneName = "s12_bathroom_restaurant";
                break;
                case Constants.SCENE_NAME_OPTIONS.s15_town_hall:
                    sceneName = "s15_town_hall";
                break;
                case Constants.SCENE_NAME_OPTIONS.s16_first_floor:
                    sceneName = "s16_first_floor";
                break;
                case Constants.SCENE_NAME_OPTIONS.s17_last_floor:
                    sceneName = "s17_last_floor";
                break;
                case Constants.SCENE_NAME_OPTIONS.s18_balconies:
                    sceneName = "s18_balconies";
                break;
                case Constants.SCENE_NAME_OPTIONS.s20_first_train:
                    sceneName = "s20_first_train";
                break;
                case Constants.SCENE_NAME_OPTIONS.s23_abashiri:
                    sceneName = "s23_abashiri";
                break;

                case Constants.SCENE_NAME_OPTIONS.s24_abashiri_wasteland:
                    sceneName = "s24_abashiri_wasteland";
                break;

                case Constants.SCENE_NAME_OPTIONS.s25_abashiri_houses:
                    sceneName = "s25_abashiri_houses";
                break;
                case Constants.SCENE_NAME_OPTIONS.s28_abashiri_distillery:
                    sceneName = "s28_abashiri_distillery";
                break;

                case Constants.SCENE_NAME_OPTIONS.s29_abashiri_attic:
                    sceneName = "s29_abashiri_attic";
                break;

                case Constants.SCENE_NAME_OPTIONS.s30_abashiri_seaside:
                    sceneName = "s30_abashiri_seaside";
                break;

                case Constants.SCENE_NAME_OPTIONS.s31_abashiri_fishroom:
                    sceneName = "s31_abashiri_fishroom";
                break;

                case Constants.SCENE_NAME_OPTIONS.s32_abashiri_desk:
                    sceneName = "s32_abashiri_desk";
                break;
                
                
                
                default: 
                    Debug.LogError("Unrecognized Scene Option");
                break;
            }
            return sceneName;
        }

        /// <summary>
        /// setItToTrue gives true and setItToFalse gives false. Anything else is logged and gives
        /// false, the starting value.
        /// </summary>
        public static bool instantiateBooleanOptions(Constants.BOOLEAN_OPTIONS booleanOptions){
            var toReturn = false;  

            switch(booleanOptions){
                case Constants.BOOLEAN_OPTIONS.setItToTrue:
                    toReturn =  true;
                break;
                case Constants.BOOLEAN_OPTIONS.setItToFalse: 
                    toReturn =  false;
                break;
                    
                default: 
                    Debug.LogError("Unrecognized Option");
                break;
            }
            return toReturn;
        }

        /// <summary>
        /// An unrecognised option is logged and falls back to "Ground", the starting value.
        /// </summary>
        public static string instantiateSoundVariableLabel(Constants.SOUND_OPTIONS soundOptions){
            var toReturn = "Ground";  

            switch(soundOptions){
                case Constants.SOUND_OPTIONS.Ground:
                    toReturn =  "Ground";
                break;
                case Constants.SOUND_OPTIONS.Carpet: 
                    toReturn =  "Carpet";
                break;
                    case Constants.SOUND_OPTIONS.Snow: 
                    toReturn =  "Snow";
                break;
                    case Constants.SOUND_OPTIONS.Mud: 
                    toReturn =  "Mud";
                break;
                case Constants.SOUND_OPTIONS.Gravel: 
                    toReturn =  "Gravel";
                break;
                    
                    
                default: 
                    Debug.LogError("Unrecognized sound Option");
                break;
            }
            return toReturn;
        }

        /// <summary>
        /// An unrecognised option is logged and falls back to "Normal".
        /// </summary>
        public static string instantiateDressVariableLabel(Constants.DRESS_OPTIONS dressOptions){
            var toReturn = "Normal";            

            switch(dressOptions){
                case Constants.DRESS_OPTIONS.Normal:
                    toReturn =  "Normal";
                break;
                case Constants.DRESS_OPTIONS.Dark: 
                    toReturn =  "Dark";
                break;
                case Constants.DRESS_OPTIONS.Chained: 
                    toReturn =  "Chained";
                break;
                case Constants.DRESS_OPTIONS.ChainedAndBloody: 
                    toReturn =  "ChainedAndBloody";
                break;
                case Constants.DRESS_OPTIONS.PrisonerAndBloody: 
                    toReturn =  "PrisonerAndBloody";
                break;
                case Constants.DRESS_OPTIONS.PrisonerAndBandaged: 
                    toReturn =  "PrisonerAndBandaged";
                break;
                case Constants.DRESS_OPTIONS.WithNewOutfit: 
                    toReturn =  "WithNewOutfit";
                break;
                    
                    
                default: 
                    Debug.LogError("Unrecognized dress Option");
                break;
            }
            return toReturn;
        }

        /// <summary>
        /// An unrecognised option is logged and falls back to "Fiery_Turk", the same name returned
        /// for EuropeanPixel.
        /// </summary>
        public static string instantiateFontOptions(Constants.Font fontOptions){
            // this manages the fonts names
            var returnFont = "Fiery_Turk";
            switch(fontOptions){
                case Constants.Font.EuropeanPixel:
                returnFont = "Fiery_Turk";
                break;
                case Constants.Font.JapanesePixel:
                returnFont = "jackeyfont";
                break;
                default:
                Debug.LogError("Unrecognized Option");
                break;
            }
            return returnFont;
        }

        /// <summary>
        /// An unrecognised option is logged and falls back to "IntercomBasicQuestions".
        /// </summary>
        public static string instantiateConversationOptions(Constants.CONVERSATION_OPTIONS conversationOptions){
            var conversationLabel = "IntercomBasicQuestions";
            switch(conversationOptions){
                case Constants.CONVERSATION_OPTIONS.IntercomBasicQuestions:
                conversationLabel = "IntercomBasicQuestions";
                break;
                case Constants.CONVERSATION_OPTIONS.KarinTalk:
                conversationLabel = "KarinTalk";
                break;
                default:
                Debug.LogError("Unrecognized Option");
                break;
            }
            return conversationLabel;
        }
        
        
        /// <summary>
        /// Read in parallel with getPoliceVariableNames and getPoliceVariableValues: position i in
        /// each of the three arrays makes up one entry. All three must keep the same length and
        /// order, or entries get the wrong scene or value.
        /// </summary>
        private static string[] getPoliceSceneNames(){
            return new string[]{
                Constants.SCENE_NAME_OPTIONS.s1_flat_night.ToString(), //  "DrugWasTaken"
                Constants.SCENE_NAME_OPTIONS.s1_flat_night.ToString(), //  "TaxiWasCalled"
                Constants.SCENE_NAME_OPTIONS.s2_police_entrance.ToString(), //  "IsBottaxiVisible"
                Constants.SCENE_NAME_OPTIONS.s3_police_floor_58.ToString(), //  "IchiroIsHere"
                Constants.SCENE_NAME_OPTIONS.s4_police_IT.ToString(), //  "JimmyIsHere"
                Constants.SCENE_NAME_OPTIONS.s4_police_IT.ToString(), //   "DonnaIsHere"
                Constants.SCENE_NAME_OPTIONS.s4_police_IT.ToString(), //    "FilledDartsDeposited"
                Constants.SCENE_NAME_OPTIONS.s8_police_lockers.ToString(), //    "MenAreHere"
                Constants.SCENE_NAME_OPTIONS.s10_minegishi_heights.ToString(), //   "RestaurantTerrace"
                Constants.SCENE_NAME_OPTIONS.s17_last_floor.ToString(), //  "AfterCutscene"
                Constants.SCENE_NAME_OPTIONS.s18_balconies.ToString() //  "CutsceneReadyToStart"
                };
        }
         /// <summary>
         /// Sets how many police entries are built, because addToVariableList loops over the names
         /// array's length.
         /// </summary>
         private static string[] getPoliceVariableNames(){
            return new string[]{
                Constants.LVAR_OPTIONS.DrugWasTaken.ToString(), //  "DrugWasTaken"
                Constants.LVAR_OPTIONS.TaxiWasCalled.ToString(), //  "TaxiWasCalled"
                Constants.LVAR_OPTIONS.IsBottaxiVisible.ToString(), //  "IsBottaxiVisible"
                Constants.LVAR_OPTIONS.IchiroIsHere.ToString(), //  "IchiroIsHere"
                Constants.LVAR_OPTIONS.JimmyIsHere.ToString(), //  "JimmyIsHere"
                Constants.LVAR_OPTIONS.DonnaIsHere.ToString(), //   "DonnaIsHere"
                Constants.LVAR_OPTIONS.FilledDartsDeposited.ToString(), //    "FilledDartsDeposited"
                Constants.LVAR_OPTIONS.MenAreHere.ToString(), //    "MenAreHere"
                Constants.LVAR_OPTIONS.RestaurantTerrace.ToString(), //   "RestaurantTerrace"
                Constants.LVAR_OPTIONS.AfterCutscene.ToString(), //  "AfterCutscene"
                Constants.LVAR_OPTIONS.CutsceneReadyToStart.ToString() //  "CutsceneReadyToStart"
            };
        }

        
        
        

        /// <summary>
        /// Stored as strings, not booleans. JimmyIsHere and MenAreHere start as "True", and all the
        /// others as "False".
        /// </summary>
        private static string[] getPoliceVariableValues(){
            return new string[]{ 
                "False", //  "DrugWasTaken"
                "False", //  "TaxiWasCalled"
                "False", //  "IsBottaxiVisible"
                "False", //  "IchiroIsHere"
                "True", //  "JimmyIsHere"
                "False", //   "DonnaIsHere"
                "False", //    "FilledDartsDeposited"
                "True", //    "MenAreHere"
                "False", //   "RestaurantTerrace"
                "False", //  "AfterCutscene"
                "False" //  "CutsceneReadyToStart"
            };
        }

         /// <summary>
         /// Positions line up with getAbashiriVariableNames and getAbashiriVariableValues. The last
         /// entry is tied to s20_first_train, not an abashiri scene.
         /// </summary>
         private static string[] getAbashiriSceneNames(){
            return new string[]{

                Constants.SCENE_NAME_OPTIONS.s25_abashiri_houses.ToString(), //  "HouseLightsOff"
                Constants.SCENE_NAME_OPTIONS.s31_abashiri_fishroom.ToString(), //  "BeekeeperBowlEated"
                Constants.SCENE_NAME_OPTIONS.s28_abashiri_distillery.ToString(), //  "BeekeeperTalkedAboutRing"
                Constants.SCENE_NAME_OPTIONS.s31_abashiri_fishroom.ToString(), //  "BeekeperRingWasSeen"
                Constants.SCENE_NAME_OPTIONS.s29_abashiri_attic.ToString(), //  "DigicodeWasSeen"
                Constants.SCENE_NAME_OPTIONS.s24_abashiri_wasteland.ToString(), //  "BatteryIsCharged"
                Constants.SCENE_NAME_OPTIONS.s24_abashiri_wasteland.ToString(), //  "CyborgToldAboutBattery"
                Constants.SCENE_NAME_OPTIONS.s32_abashiri_desk.ToString(), //  "CyborgMovedToDesk"
                Constants.SCENE_NAME_OPTIONS.s28_abashiri_distillery.ToString(), //   "ScramblerWasTested"
                Constants.SCENE_NAME_OPTIONS.s28_abashiri_distillery.ToString(), //    "GlueIsReady"
                Constants.SCENE_NAME_OPTIONS.s20_first_train.ToString() //   "TrainCutsceneWasPlayed"
                };
        }
         /// <summary>
         /// The names array length, 11, sets how many Abashiri entries addToVariableList creates.
         /// </summary>
         private static string[] getAbashiriVariableNames(){
            return new string[]{

                Constants.LVAR_OPTIONS.HouseLightsOff.ToString(), //  "HouseLightsOff"
                Constants.LVAR_OPTIONS.BeekeeperBowlEated.ToString(), //  "BeekeeperBowlEated"
                Constants.LVAR_OPTIONS.BeekeeperTalkedAboutRing.ToString(), //  "BeekeeperTalkedAboutRing"
                Constants.LVAR_OPTIONS.BeekeperRingWasSeen.ToString(), //  "BeekeperRingWasSeen"
                Constants.LVAR_OPTIONS.DigicodeWasSeen.ToString(), //  "DigicodeWasSeen"
                Constants.LVAR_OPTIONS.BatteryIsCharged.ToString(), //  "BatteryIsCharged"
                Constants.LVAR_OPTIONS.CyborgToldAboutBattery.ToString(), //  "CyborgToldAboutBattery"
                Constants.LVAR_OPTIONS.CyborgMovedToDesk.ToString(), //  "CyborgMovedToDesk"
                Constants.LVAR_OPTIONS.ScramblerWasTested.ToString(), //   "ScramblerWasTested"
                Constants.LVAR_OPTIONS.GlueIsReady.ToString(), //    "GlueIsReady"
                Constants.LVAR_OPTIONS.TrainCutsceneWasPlayed.ToString() //   "TrainCutsceneWasPlayed"
                 };
        }
         /// <summary>
         /// All 11 Abashiri entries start as "False".
         /// </summary>
         private static string[] getAbashiriVariableValues(){
            return new string[]{
                  "False", //  "HouseLightsOff"
                 "False", //  "BeekeeperBowlEated"
                 "False", //  "BeekeeperTalkedAboutRing"
                 "False", //  "BeekeperRingWasSeen"
                 "False", //  "DigicodeWasSeen"
                 "False", //  "BatteryIsCharged"
                 "False", //  "CyborgToldAboutBattery"
                 "False", //  "CyborgMovedToDesk"
                 "False", //   "ScramblerWasTested" 
                  "False", //    "GlueIsReady"
                  "False" //   "TrainCutsceneWasPlayed"
                 };
        }

        /// <summary>
        /// Empty, like the two castle arrays below, so initLVars adds no castle entries. Any names
        /// added later need matching scene and value positions.
        /// </summary>
        private static string[] getCastleSceneNames(){
            return new string[]{
                
                 };
        }
         private static string[] getCastleVariableNames(){
            return new string[]{
               
                 };
        }
         private static string[] getCastleVariableValues(){
            return new string[]{
               
                 };
        }


        // UTILS
        private static List<Hashtable> addToVariableList(List<Hashtable> list, string[] variable, string[] scene,  string[] value){
            for(int i = 0; i < variable.Length; i++){
                Hashtable localvar = new Hashtable();
                localvar.Add("name",variable[i]); 
                localvar.Add("scene",scene[i]); 
                localvar.Add("value",value[i]); 
                
                
                list.Add(localvar);
            }
            return list;
        }

        public static Variables Instance{
            get{
                return instance;
            }
        }

        
    }
}
