/*
 * Base class for the tests. Its constructor runs before each test, since xUnit builds a new
 * instance for every test, and resets every static value the game and the stubs share: Host's
 * scenes, AC's variables, menus and managers, Options, SaveSystem and the game's Variables lists.
 * Helpers then build the named scene objects, global variables and menus that actions look up. Run
 * hands actions to the stub ActionList runner, which runs them in order and stops early only when
 * a check says stop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using AC;
using Ralvanor;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The code keeps static state: tests run one at a time, each from a clean host.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class HostSetup
{
    protected HostSetup()
    {
        Host.Reset();
        Host.scenes.AddRange(new[] { "s0_start", "s1_flat_night", "s2_police_entrance" });
        GlobalVariables.vars = new List<GVar>();
        LocalVariables.vars = new List<GVar>();
        PlayerMenus.menus = new List<AC.Menu>();
        KickStarter.speechManager = new SpeechManager();
        KickStarter.cursorManager = new AC.CursorManager();
        KickStarter.playerInput = new PlayerInput();
        KickStarter.runtimeInventory = new RuntimeInventory();
        KickStarter.stateHandler = new StateHandler();
        KickStarter.player = null;
        Options.languages = new List<string> { "Original", "English", "French", "German", "Spanish" };
        // Index 1 of the list above, English, is the starting language.
        Options.SetLanguage(1);
        SaveSystem.saves.Clear();
        // Each test gets a new temp folder, so save files written by one test are never found by
        // another.
        Application.persistentDataPath = Directory.CreateTempSubdirectory("sundew").FullName;
        Variables.resetAll();
        Variables.Notes = new List<int>();
        Variables.Todo = new List<int>();
        Variables.Done = new List<int>();
        Variables.Memos = new List<int>();
        Variables.setDisabledHotspots(new List<string>());
    }

    protected static GameObject Obj(string name, GameObject parent = null, string tag = "Untagged")
    {
        GameObject go = new GameObject(name) { tag = tag };
        if (parent != null)
            go.transform.parent = parent.transform;
        return go;
    }

    protected static T Obj<T>(string name, GameObject parent = null) where T : Component, new()
    {
        return Obj(name, parent).AddComponent<T>();
    }

    protected static GVar Var(int id, string label, string text = "", int val = 0)
    {
        GVar var = new GVar { id = id, label = label, textVal = text, val = val };
        GlobalVariables.vars.Add(var);
        return var;
    }

    protected static AC.Menu AddMenu(string title, params MenuElement[] elements)
    {
        AC.Menu menu = new AC.Menu { title = title, elements = new List<MenuElement>(elements) };
        PlayerMenus.menus.Add(menu);
        return menu;
    }

    protected static MenuElement Element(string title) { return new MenuElement { title = title }; }

    /// <summary>
    /// The actions run in order and synchronously; a check whose chosen end has stop set ends the
    /// list there.
    /// </summary>
    protected static void Run(params AC.Action[] actions)
    {
        ActionListAsset list = new ActionListAsset();
        list.actions.AddRange(actions);
        AdvGame.RunActionListAsset(list);
    }

    protected static void NotesPage()
    {
        foreach (string name in new[] { "NotesTitle", "NotesText", "TodoTitle", "TodoText", "MemoTitle", "MemoText" })
            Obj<Text>(name).enabled = false;
        Obj<Hotspot>(Constants.NOTES_BACKGROUND_NAME).TurnOff();
    }

    // What the run wrote to the console's log.
    protected static string LogOf(System.Action run)
    {
        // Only Console.Out is captured, so Debug.Log lines appear in the result, and
        // Debug.LogError lines, written to the error stream, do not.
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        run();
        Console.SetOut(console);
        return log.ToString();
    }

    protected static string TextOf(string name) { return GameObject.Find(name).GetComponent<Text>().text; }
}
