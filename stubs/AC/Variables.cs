// Stand-in for Adventure Creator's API (AC): global and local variables, languages and save slots, as the game's scripts call them.
// The host (the example or a test) adds the variables and languages.
using System.Collections.Generic;
using System.Linq;

namespace AC
{
    public class GVar
    {
        public int id;
        public string label;
        public int val;
        public string textVal = "";
        public List<string> translations = new List<string>(); // textVal in languages 1, 2, ...
    }

    public static class GlobalVariables
    {
        public static List<GVar> vars = new List<GVar>();

        public static List<GVar> GetAllVars() { return vars; }

        static GVar Get(int id) { return vars.FirstOrDefault(var => var.id == id); }

        public static bool GetBooleanValue(int id, bool synchronise = true) { return Get(id)?.val == 1; }

        public static void SetBooleanValue(int id, bool value, bool synchronise = true) { SetIntegerValue(id, value ? 1 : 0); }

        public static void SetIntegerValue(int id, int value, bool synchronise = true)
        {
            GVar var = Get(id);
            if (var != null)
                var.val = value;
        }

        public static string GetStringValue(int id, bool synchronise = true, int languageNumber = 0)
        {
            GVar var = Get(id);
            if (var == null)
                return "";
            return languageNumber > 0 && languageNumber <= var.translations.Count ? var.translations[languageNumber - 1] : var.textVal;
        }

        public static void SetStringValue(int id, string value, bool synchronise = true)
        {
            GVar var = Get(id);
            if (var != null)
                var.textVal = value;
        }
    }

    public static class LocalVariables
    {
        public static List<GVar> vars = new List<GVar>();

        public static List<GVar> GetAllVars() { return vars; }
    }

    public static class Options
    {
        public static List<string> languages = new List<string> { "Original" };
        static int language;

        public static void SetLanguage(int i) { language = i; }
        public static int GetLanguage() { return language; }
        public static string GetLanguageName() { return language < languages.Count ? languages[language] : ""; }
    }

    public static class SaveSystem
    {
        public static Dictionary<int, string> saves = new Dictionary<int, string>();

        /// <summary>
        /// SaveGame keeps only the label in memory under the slot, and DoesSaveExist checks only
        /// that dictionary; Adventure Creator writes save data to storage and checks for it there.
        /// </summary>
        public static void SaveGame(int saveID, bool overwriteLabel, string newLabel) { saves[saveID] = newLabel; }
        public static bool DoesSaveExist(int saveID) { return saves.ContainsKey(saveID); }
    }
}
