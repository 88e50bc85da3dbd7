// The example plays the host's part, as Unity would: it sets up the host's data, starts the game
// (OnStartGame), builds the flat's scene, starts it (OnStartScene), plays frames and runs an ActionList
// of custom actions set through their editor panels, then prints what a player would see.
using System;
using System.IO;
using System.Linq;
using AC;
using Ralvanor;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// Builds a named, tagged object and, if a parent is given, hangs its transform under the
    /// parent's, so GetComponentsInChildren and the root check in Host.Load treat it as a child.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, string tag = "Untagged")
    {
        GameObject go = new GameObject(name) { tag = tag };
        if (parent != null)
            go.transform.parent = parent.transform;
        return go;
    }

    /// <summary>
    /// Adds a global variable with the enum's number as id and its name as label:
    /// Var(Constants.GlobalVar.Language, 0, "French") gives label "Language", val 0 and textVal
    /// "French".
    /// </summary>
    static void Var(Constants.GlobalVar id, int val, string text = "")
    {
        GlobalVariables.vars.Add(new GVar { id = (int)id, label = id.ToString(), val = val, textVal = text });
    }

    static void Main()
    {
        // The host's data: screen, languages, global variables, menus, tags, scenes.
        Screen.currentResolution = new Resolution { width = 1280, height = 1024 };
        Screen.resolutions = new[] { new Resolution { width = 1280, height = 1024 }, new Resolution { width = 1920, height = 1080 } };
        // Options.languages already holds "Original" at index 0, so these become languages 1 to 4,
        // and GetLanguageName prints "Original" at the end unless the language index was changed.
        Options.languages.AddRange(new[] { "English", "French", "German", "Spanish" });
        // A fresh temporary folder each run, so a save file read back at the end cannot be left
        // over from an earlier run.
        Application.persistentDataPath = Directory.CreateTempSubdirectory("sundew").FullName;
        Var(Constants.GlobalVar.IsDemo, 0);
        Var(Constants.GlobalVar.AutosaveActivated, 1);
        Var(Constants.GlobalVar.IsMenuDesktop, 0);
        Var(Constants.GlobalVar.FirstLoading, 0);
        Var(Constants.GlobalVar.Language, 0, "French");
        GlobalVariables.vars.Add(new GVar { id = 3, label = "Kuretake" });
        // Variables are looked up by id with FirstOrDefault, so every id here must differ; a
        // repeated id would leave the later variable unreachable.
        GlobalVariables.vars.Add(new GVar { id = Constants.NOTES_EMPTY_TEXT, label = "NotesEmpty", textVal = "Nothing to note." });
        GlobalVariables.vars.Add(new GVar { id = 40, label = Constants.WALKING_SOUND_VARIABLE, textVal = "Ground" });
        GlobalVariables.vars.Add(new GVar { id = 41, label = Constants.DRESS_VARIABLE, textVal = "Normal" });
        GlobalVariables.vars.Add(new GVar { id = 42, label = Constants.SAVE_SLOT_INDEX, textVal = "1" });
        // Menus and elements are found by title, first match first, and a title not added here
        // gives null.
        foreach (string title in new[] { "Map GUI", "Intercom GUI", "AutosaveRunning", "InventoryBackground", "InventoryOff", "InventoryOn", "InGame", "PlayerMenuBackground", "Kuretake Markers" })
            PlayerMenus.menus.Add(new AC.Menu { title = title });
        PlayerMenus.menus.Add(new AC.Menu { title = Constants.MENU_NOTES_ICON, elements = { new MenuElement { title = "Notes" }, new MenuElement { title = "Notes Off" } } });
        PlayerMenus.menus.Add(new AC.Menu { title = Constants.MENU_MAP_ICON, elements = { new MenuElement { title = "Map" }, new MenuElement { title = "Map Off" } } });
        PlayerMenus.menus.Add(new AC.Menu { title = Constants.MENU_INTERCOM_ICON, elements = { new MenuElement { title = "Eye" } } });
        PlayerMenus.menus.Add(new AC.Menu { title = "Inventaire", elements = { new MenuButton { title = "ShiftLeft" }, new MenuButton { title = "ShiftRight" } } });
        // FindGameObjectsWithTag throws UnityException for any tag missing from this list.
        Host.tags.AddRange(new[] { "DontDestroyOnLoad", "SpriteToHide", "Intercom", "TextToHide" });
        // List order is the build index: 0 is "s0_start", 1 the flat, 2 the police entrance;
        // GetActiveScene reads its name here by index.
        Host.scenes.AddRange(new[] { "s0_start", Constants.SCENE_FLAT_NAME, "s2_police_entrance" });

        // The start scene: the game starts and loads scene 1.
        Obj("GameEngine", null, "DontDestroyOnLoad").AddComponent<OnStartGame>();
        KickStarter.player = Obj("Player", null, "DontDestroyOnLoad").AddComponent<AC.Player>();
        // One frame of 0.02 seconds runs Start then Update on the behaviours that define them; a
        // scene load during it removes every object whose root was not given to DontDestroyOnLoad,
        // so the flat's objects are built after this frame.
        Host.Frame(0.02f);

        // The flat's scene.
        GameObject anna = Obj("anna");
        anna.AddComponent<SpriteRenderer>().enabled = false;
        anna.AddComponent<Hotspot>().TurnOff();
        GameObject map = Obj("MapHotspots");
        foreach (string destination in new[] { "police", "flat" })
        {
            Obj(destination, map).AddComponent<Hotspot>();
            // Find returns the first object of that name in creation order, which is the child
            // just made only while no earlier object shares its name.
            GameObject.Find(destination).AddComponent<SpriteRenderer>().enabled = false;
        }
        foreach (string gui in new[] { Constants.NOTES_BACKGROUND_NAME, Constants.INTERCOM_BACKGROUND_NAME, Constants.MAP_BACKGROUND_NAME })
            Obj(gui).AddComponent<Hotspot>();
        GameObject help = Obj("Help");
        foreach (string key in new[] { "Use", "Look", "Take", "Talk", "Exit" })
            Obj("Help" + key, help).AddComponent<SpriteRenderer>();
        foreach (string text in new[] { "NotesTitle", "NotesText", "TodoTitle", "TodoText", "MemoTitle", "MemoText" })
            Obj(text, null, "TextToHide").AddComponent<Text>();
        // The conversation's only option has ID 1; SetOptionState on any other ID changes nothing.
        Obj("IntercomBasicQuestions").AddComponent<Conversation>().options.Add(new ButtonDialog { ID = 1 });
        foreach (string light in new[] { "s1_night_bg_light", "s1_night_fg_light", "s1_night_mask", "s1_light_mask" })
            Obj(light).AddComponent<SpriteRenderer>();
        Obj("NightLights").AddComponent<LightFlash>();
        // Added last, so in the next frame its Start runs after the Start of every behaviour made
        // before it; the loop then plays 70 one-second frames, taking Time.time from 1.02 to
        // 70.02, with F1 in Input.keysDown only in frame 10 and in Input.keysUp only in frame 11.
        Obj("SceneManager").AddComponent<OnStartScene>();

        // Play the scene: 70 seconds, F1 held then released on the way.
        for (int frame = 1; frame <= 70; frame++)
            Host.Frame(1f, frame == 10 ? new[] { KeyCode.F1 } : null, frame == 11 ? new[] { KeyCode.F1 } : null);

        // An ActionList of custom actions, as set in their editor panels.
        ActionNotes addNotes = new ActionNotes { options = ActionNotes.NOTES_OPTIONS.addToNotes, valuesSeparatedBySemicolon = "1;3" };
        ActionNotes addTodo = new ActionNotes { options = ActionNotes.NOTES_OPTIONS.addToTodo, valuesSeparatedBySemicolon = "2" };
        ActionNotes showNotes = new ActionNotes { options = ActionNotes.NOTES_OPTIONS.showNotes };
        ActionHotspots addToMap = new ActionHotspots { options = ActionHotspots.HOTSPOTS_OPTIONS.addToMap, valuesSeparatedBySemicolon = "police" };
        ActionMap mapIcon = new ActionMap { options = ActionMap.MAP_OPTIONS.turnOnIfNotEmpty };
        ActionNotes notesIcon = new ActionNotes { options = ActionNotes.NOTES_OPTIONS.turnOnIfNotEmpty };
        ActionVariables save = new ActionVariables { options = ActionVariables.VARIABLES_OPTIONS.saveVariables };
        ActionListAsset list = new ActionListAsset();
        list.actions.AddRange(new AC.Action[] { addNotes, addTodo, showNotes, addToMap, mapIcon, notesIcon, save });
        foreach (AC.Action action in list.actions)
            action.ShowGUI();
        AdvGame.RunActionListAsset(list);

        // What a player would see.
        Console.WriteLine();
        Console.WriteLine("Resolution: " + Screen.currentResolution + ", language: " + Options.GetLanguageName() + ", scene: " + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        // A menu is off until TurnOn is called on it, so only those turned on during play are
        // listed.
        Console.WriteLine("Menus on: " + string.Join(", ", PlayerMenus.menus.Where(menu => menu.IsOn()).Select(menu => menu.title)));
        // DoesSaveExist only checks the slots recorded in memory by SaveSystem.SaveGame, not files
        // on disk.
        Console.WriteLine("Autosave in slot 0: " + SaveSystem.DoesSaveExist(0));
        // Find gives null for an unknown name, and GetComponent would then throw
        // NullReferenceException.
        foreach (string text in new[] { "NotesText", "TodoTitle", "TodoText", "MemoTitle", "MemoText" })
            Console.WriteLine(text + ":\n" + GameObject.Find(text).GetComponent<Text>().text);
        // File.ReadAllText throws FileNotFoundException if nothing was written under this name in
        // the temporary folder.
        Console.WriteLine("Saved variables (slot 1): " + File.ReadAllText(Application.persistentDataPath + "/1_TheSundew_save"));
    }
}
