/*
 * Drives the game's custom Adventure Creator actions end to end. Each test sets an action's
 * options, draws its editor panel through Panel and runs it in a one-off ActionList through the
 * base class's Run. It then asserts on the static game state, scene objects, AC managers or files
 * the action changed. Every test starts from the clean host that the HostSetup constructor makes
 * and builds only the objects and menus its actions look up by name. Several actions may share one
 * list so that later ones see the earlier ones' effects, which makes the order of Runs inside a
 * test matter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using AC;
using Ralvanor;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Each action as the designer and the game use it: options picked in its editor panel, then run in an ActionList.
public class ActionTests : HostSetup
{
    /// <summary>
    /// Draws the action's editor panel before it runs, as AC does while the designer edits it. The
    /// EditorGUILayout stub gives every field back unchanged, so options set on the action
    /// beforehand stand as the designer's picks, and a field set after Panel, as in Hotspots, still
    /// reaches the run.
    /// </summary>
    static T Panel<T>(T action) where T : AC.Action
    {
        action.ShowGUI();
        return action;
    }

    /// <summary>
    /// Looks the hotspot up by its object name, so each name checked must have been made by the
    /// test first.
    /// </summary>
    static bool IsOn(string hotspot) { return GameObject.Find(hotspot).GetComponent<Hotspot>().IsOn(); }

    /// <summary>
    /// Reads the AC menu by title, so the test must have added it with AddMenu.
    /// </summary>
    static bool MenuOn(string menu) { return PlayerMenus.GetMenuWithName(menu).IsOn(); }

    [Fact]
    public void Notes()
    {
        NotesPage();
        AddMenu(Constants.MENU_NOTES_ICON);
        // One notes action with its option and its semicolon-separated ids, drawn through its
        // panel.
        ActionNotes Notes(ActionNotes.NOTES_OPTIONS options, string values = "") =>
            Panel(new ActionNotes { options = options, valuesSeparatedBySemicolon = values });

        Run(Notes(ActionNotes.NOTES_OPTIONS.addToNotes, "1;2"), Notes(ActionNotes.NOTES_OPTIONS.addToTodo, "3"),
            Notes(ActionNotes.NOTES_OPTIONS.addToDone, "2"), Notes(ActionNotes.NOTES_OPTIONS.addToMemo, "1"),
            Notes(ActionNotes.NOTES_OPTIONS.turnOnIfNotEmpty), Notes(ActionNotes.NOTES_OPTIONS.showNotes));
        Assert.Equal(new List<int> { 1, 2 }, Variables.Notes);
        Assert.Equal(new List<int> { 3, 2 }, Variables.Todo);
        Assert.Equal(new List<int> { 2 }, Variables.Done);
        Assert.Equal(new List<int> { 1 }, Variables.Memos);
        Assert.True(MenuOn(Constants.MENU_NOTES_ICON));
        Assert.StartsWith("☑  Call a taxi.\r\n☐  Find", TextOf("TodoText"));
        Assert.True(GameObject.Find("TodoText").GetComponent<Text>().enabled);

        // Removing memo 2, which was never added, leaves Memos at {1}; hiding the page disables
        // its texts again.
        Run(Notes(ActionNotes.NOTES_OPTIONS.hideNotes), Notes(ActionNotes.NOTES_OPTIONS.removeFromNotes, "1"),
            Notes(ActionNotes.NOTES_OPTIONS.removeFromTodo, "3"), Notes(ActionNotes.NOTES_OPTIONS.removeFromMemo, "2"));
        Assert.False(GameObject.Find("TodoText").GetComponent<Text>().enabled);
        Assert.Equal(new List<int> { 2 }, Variables.Notes);
        Assert.Equal(new List<int> { 2 }, Variables.Todo);
        Assert.Equal(new List<int> { 1 }, Variables.Memos);

        Run(Notes(ActionNotes.NOTES_OPTIONS.clearNotes), Notes(ActionNotes.NOTES_OPTIONS.clearTodo),
            Notes(ActionNotes.NOTES_OPTIONS.clearMemo), Notes(ActionNotes.NOTES_OPTIONS.turnOnIfNotEmpty));
        Assert.Empty(Variables.Done);
        Assert.True(Ralvanor.Notes.isEmpty());
        Assert.False(MenuOn(Constants.MENU_NOTES_ICON));
    }

    [Fact]
    public void Hotspots()
    {
        AddMenu(Constants.MENU_MAP_ICON);
        Obj<Hotspot>("anna");
        Obj<Hotspot>("door");
        // Window is off before any action runs, which the enable steps below rely on.
        Obj<Hotspot>("window").TurnOff();
        ActionHotspots Hotspots(ActionHotspots.HOTSPOTS_OPTIONS options) => Panel(new ActionHotspots { options = options });

        ActionHotspots add = Hotspots(ActionHotspots.HOTSPOTS_OPTIONS.addToMap);
        add.valuesSeparatedBySemicolon = "police;flat";
        ActionHotspots remove = Hotspots(ActionHotspots.HOTSPOTS_OPTIONS.removeFromMap);
        remove.valuesSeparatedBySemicolon = "police";
        Run(add);
        // Map hotspots keep the order they were added in, and removal takes out only the named
        // one.
        Assert.Equal(new List<string> { "police", "flat" }, Variables.getMapHotspots());
        Run(remove);
        Assert.Equal(new List<string> { "flat" }, Variables.getMapHotspots());
        Assert.True(MenuOn(Constants.MENU_MAP_ICON));

        Run(Hotspots(ActionHotspots.HOTSPOTS_OPTIONS.disableHotspots));
        Assert.False(IsOn("door") || IsOn("anna") || IsOn("window"));
        // Turning hotspots back on leaves window off, as it was before the disable; it comes on
        // only once the disable list is cleared below.
        Run(Hotspots(ActionHotspots.HOTSPOTS_OPTIONS.enableHotspots));
        Assert.True(IsOn("door") && IsOn("anna"));
        Assert.False(IsOn("window"));

        Run(Hotspots(ActionHotspots.HOTSPOTS_OPTIONS.disableAnnaHotspot));
        Assert.False(IsOn("anna"));
        Run(Hotspots(ActionHotspots.HOTSPOTS_OPTIONS.enableAnnaHotspot));
        Assert.True(IsOn("anna"));

        // One action is reused: its option is switched and its panel drawn again before the second
        // run.
        ActionHotspots byName = Hotspots(ActionHotspots.HOTSPOTS_OPTIONS.disableHotspotByName);
        byName.hotspotName = "door";
        Run(byName);
        Assert.False(IsOn("door"));
        byName.options = ActionHotspots.HOTSPOTS_OPTIONS.enableHotspotByName;
        Run(Panel(byName));
        Assert.True(IsOn("door"));

        Run(Hotspots(ActionHotspots.HOTSPOTS_OPTIONS.clearDisableHotspotList), Hotspots(ActionHotspots.HOTSPOTS_OPTIONS.enableHotspots));
        Assert.True(IsOn("window"));

        // Help gets both a sprite renderer and a hotspot so that hideHelp can be seen to turn each
        // off.
        GameObject help = Obj("Help");
        help.AddComponent<SpriteRenderer>();
        help.AddComponent<Hotspot>();
        HotspotManager.hideHelp();
        Assert.False(help.GetComponent<Renderer>().enabled || IsOn("Help"));

        ActionHotspots link = Hotspots(ActionHotspots.HOTSPOTS_OPTIONS.launchLinkFromHotspot);
        link.URLToOpen = "https://shop.example/sundew";
        // The stub's Application.OpenURL logs the address instead of opening a browser, so the
        // captured log shows that the link was launched.
        Assert.Contains("OpenURL: https://shop.example/sundew", LogOf(() => Run(link)));
    }

    [Fact]
    public void Map()
    {
        AddMenu(Constants.MENU_MAP_ICON);
        // The destinations sit under a MapHotspots parent and start off and invisible. Only police
        // goes on the map list, so flat shows what happens to a destination that is not listed.
        GameObject container = Obj("MapHotspots");
        foreach (string destination in new[] { "police", "flat" })
        {
            GameObject go = Obj(destination, container);
            go.AddComponent<Hotspot>().TurnOff();
            go.AddComponent<SpriteRenderer>().enabled = false;
        }
        Obj<Hotspot>(Constants.MAP_BACKGROUND_NAME).TurnOff();
        Variables.addMapHotspots(new List<string> { "police" });
        ActionMap Map(ActionMap.MAP_OPTIONS options) => Panel(new ActionMap { options = options });

        // Showing the map turns on the listed destination, makes its sprite visible and turns on
        // the background.
        Run(Map(ActionMap.MAP_OPTIONS.showMapHotspots));
        Assert.True(IsOn("police") && IsOn(Constants.MAP_BACKGROUND_NAME));
        Assert.True(GameObject.Find("police").GetComponent<Renderer>().enabled);
        Assert.False(IsOn("flat"));

        Run(Map(ActionMap.MAP_OPTIONS.disableAllHotspots));
        Assert.False(IsOn("police"));

        // The icon turns on because the list holds police; setUnavailable and setAvailable then
        // switch the same menu off and on.
        Run(Map(ActionMap.MAP_OPTIONS.turnOnIfNotEmpty));
        Assert.True(MenuOn(Constants.MENU_MAP_ICON));
        Run(Map(ActionMap.MAP_OPTIONS.setUnavailable));
        Assert.False(MenuOn(Constants.MENU_MAP_ICON));
        Run(Map(ActionMap.MAP_OPTIONS.setAvailable));
        Assert.True(MenuOn(Constants.MENU_MAP_ICON));
    }

    [Fact]
    public void Cursor()
    {
        // Two cursor icons: the point and cross options give a texture only to icon 0, so icon 1's
        // texture stays null.
        KickStarter.cursorManager.cursorIcons.AddRange(new[] { new CursorIcon { id = 0 }, new CursorIcon { id = 1 } });
        ActionCursor Cursor(ActionCursor.CURSOR_OPTIONS options) => Panel(new ActionCursor { options = options });

        // Hiding locks the cursor and showing confines it rather than freeing it; the cursor
        // variable follows visibility.
        Run(Cursor(ActionCursor.CURSOR_OPTIONS.hide));
        Assert.False(UnityEngine.Cursor.visible);
        Assert.Equal(CursorLockMode.Locked, UnityEngine.Cursor.lockState);
        Assert.False(Variables.getCursor());
        Run(Cursor(ActionCursor.CURSOR_OPTIONS.show));
        Assert.True(UnityEngine.Cursor.visible);
        Assert.Equal(CursorLockMode.Confined, UnityEngine.Cursor.lockState);
        Assert.True(Variables.getCursor());

        Run(Cursor(ActionCursor.CURSOR_OPTIONS.setToPoint));
        Assert.Equal("RedPointer", KickStarter.cursorManager.pointerIcon.texture.name);
        Assert.Equal("PinkPointer", KickStarter.cursorManager.cursorIcons[0].texture.name);
        Assert.Null(KickStarter.cursorManager.cursorIcons[1].texture);
        Assert.True(Variables.getCursorPoint());
        Run(Cursor(ActionCursor.CURSOR_OPTIONS.setToCross));
        Assert.Equal("NormalPointer", KickStarter.cursorManager.pointerIcon.texture.name);
        Assert.Equal("NormalUsePointer", KickStarter.cursorManager.cursorIcons[0].texture.name);

        Run(Cursor(ActionCursor.CURSOR_OPTIONS.disable));
        Assert.False(Variables.getCursor());
        // Both run in one list, so the second sees the first's effect; the cross setting clears
        // the point flag that setToPoint set.
        Run(Cursor(ActionCursor.CURSOR_OPTIONS.enable), Cursor(ActionCursor.CURSOR_OPTIONS.setCursorVariableToCross));
        Assert.True(Variables.getCursor());
        Assert.False(Variables.getCursorPoint());
    }

    [Fact]
    public void CustomVarCheck()
    {
        // Reports whether the list goes on past the check. endIfFalse stops it on a false result,
        // so the text action that turns speech skipping on runs only when the check passed.
        // Skipping is set off before each run so that an earlier call's result cannot leak in.
        bool Continues(ActionCustomVarCheck.CUSTOM_VAR_OPTIONS options, Action<ActionCustomVarCheck> set = null)
        {
            ActionCustomVarCheck check = new ActionCustomVarCheck { options = options };
            set?.Invoke(check);
            check.endIfFalse.stop = true;
            KickStarter.speechManager.allowSpeechSkipping = false;
            Run(Panel(check), Panel(new ActionText { options = ActionText.TEXT_OPTIONS.switchSkipTextOn }));
            return KickStarter.speechManager.allowSpeechSkipping;
        }
        // DrugWasTaken gets the value 2 in scene s1_flat_night; the integer check against
        // s2_police_entrance below is expected to fail.
        Variables.activateLocalVariable("DrugWasTaken", "s1_flat_night", "2");

        // The same JimmyIsHere check passes with boolValue left as it is and fails with False,
        // matching VariablesAndSaves, where a reset makes it true.
        Assert.True(Continues(ActionCustomVarCheck.CUSTOM_VAR_OPTIONS.checkBooleanVariable, c =>
        { c.variableOptions = Constants.LVAR_OPTIONS.JimmyIsHere; c.sceneOptions = Constants.SCENE_NAME_OPTIONS.s4_police_IT; }));
        Assert.False(Continues(ActionCustomVarCheck.CUSTOM_VAR_OPTIONS.checkBooleanVariable, c =>
        { c.variableOptions = Constants.LVAR_OPTIONS.JimmyIsHere; c.sceneOptions = Constants.SCENE_NAME_OPTIONS.s4_police_IT; c.boolValue = BoolValue.False; }));
        // The string check compares text, so 2 matches and two does not, while the integer check
        // matches the number 2.
        Assert.True(Continues(ActionCustomVarCheck.CUSTOM_VAR_OPTIONS.checkStringVariable, c =>
        { c.variableOptions = Constants.LVAR_OPTIONS.DrugWasTaken; c.stringValue = "2"; }));
        Assert.False(Continues(ActionCustomVarCheck.CUSTOM_VAR_OPTIONS.checkStringVariable, c =>
        { c.variableOptions = Constants.LVAR_OPTIONS.DrugWasTaken; c.stringValue = "two"; }));
        Assert.True(Continues(ActionCustomVarCheck.CUSTOM_VAR_OPTIONS.checkIntegerVariable, c =>
        { c.variableOptions = Constants.LVAR_OPTIONS.DrugWasTaken; c.integerValue = 2; }));
        Assert.False(Continues(ActionCustomVarCheck.CUSTOM_VAR_OPTIONS.checkIntegerVariable, c =>
        { c.variableOptions = Constants.LVAR_OPTIONS.DrugWasTaken; c.sceneOptions = Constants.SCENE_NAME_OPTIONS.s2_police_entrance; c.integerValue = 2; }));

        // The map counts as available only once it holds a hotspot.
        Assert.False(Continues(ActionCustomVarCheck.CUSTOM_VAR_OPTIONS.checkMapAvailable));
        Variables.addMapHotspots(new List<string> { "police" });
        Assert.True(Continues(ActionCustomVarCheck.CUSTOM_VAR_OPTIONS.checkMapAvailable));

        // After the host's reset the cursor is enabled and not a point; each check flips once its
        // variable is set.
        Assert.True(Continues(ActionCustomVarCheck.CUSTOM_VAR_OPTIONS.checkCursorEnabled));
        Variables.setCursor(false);
        Assert.False(Continues(ActionCustomVarCheck.CUSTOM_VAR_OPTIONS.checkCursorEnabled));

        Assert.False(Continues(ActionCustomVarCheck.CUSTOM_VAR_OPTIONS.checkCursorIsAPoint));
        Variables.setCursorPoint(true);
        Assert.True(Continues(ActionCustomVarCheck.CUSTOM_VAR_OPTIONS.checkCursorIsAPoint));
    }

    [Fact]
    public void Dialogs()
    {
        // Four intercom options, each already marked as chosen, so MarkOptionAsUnspoken below can
        // be seen to clear option 4 alone.
        Conversation intercom = Obj<Conversation>("IntercomBasicQuestions");
        for (int id = 1; id <= 4; id++)
            intercom.options.Add(new ButtonDialog { ID = id, hasBeenChosen = true });
        ActionDialogs Intercom(int option, Constants.SwitchType switchType) =>
            Panel(new ActionDialogs { options = ActionDialogs.DIALOGS_OPTIONS.toggleIntercomOption, optionNumber = option, switchType = switchType });

        // On and Off switch an option plainly. OnForever and OffForever lock it, so a later
        // opposite switch in the same list leaves 2 on and 3 off.
        Run(Intercom(1, Constants.SwitchType.On));
        Assert.True(intercom.GetOptionWithID(1).isOn);
        Run(Intercom(1, Constants.SwitchType.Off));
        Assert.False(intercom.GetOptionWithID(1).isOn);
        Run(Intercom(2, Constants.SwitchType.OnForever), Intercom(2, Constants.SwitchType.Off));
        Assert.True(intercom.GetOptionWithID(2).isOn);
        Run(Intercom(3, Constants.SwitchType.OffForever), Intercom(3, Constants.SwitchType.On));
        Assert.False(intercom.GetOptionWithID(3).isOn);

        MenuElement line = Element("Line");
        AddMenu("Subtitles", line);
        // The same action is run again with another font after its panel is redrawn; each font
        // brings its own scale factor along with its font.
        ActionDialogs font = new ActionDialogs { options = ActionDialogs.DIALOGS_OPTIONS.switchMenuFont, menuName = "Subtitles", elementName = "Line", fontOptions = Constants.Font.JapanesePixel };
        Run(Panel(font));
        Assert.Equal("jackeyfont", line.font.name);
        Assert.Equal(2.4f, line.fontScaleFactor);
        font.fontOptions = Constants.Font.EuropeanPixel;
        Run(Panel(font));
        Assert.Equal("Fiery_Turk", line.font.name);
        Assert.Equal(1.8f, line.fontScaleFactor);

        Run(Panel(new ActionDialogs { options = ActionDialogs.DIALOGS_OPTIONS.MarkOptionAsUnspoken, conversationOptions = Constants.CONVERSATION_OPTIONS.IntercomBasicQuestions, optionNumber = 4 }));
        Assert.False(intercom.GetOptionWithID(4).hasBeenChosen);
        Assert.True(intercom.GetOptionWithID(3).hasBeenChosen);
    }

    [Fact]
    public async Task Menu()
    {
        MenuElement save = Element("SaveButton"), autosave = Element("Autosave"), notes = Element("Notes"), notesOff = Element("Notes Off");
        AddMenu("Pause", save);
        AddMenu("Options", autosave);
        AddMenu(Constants.MENU_NOTES_ICON, notes, notesOff);

        // Dark red goes on both the font and highlight colours of Pause's SaveButton, while white
        // is checked only on the font colour of Options' Autosave.
        Run(Panel(new ActionMenu { options = ActionMenu.MENU_OPTIONS.colorDarkRed, menu = ActionMenu.MenuName.Pause, pauseElement = ActionMenu.PauseElementName.SaveButton }),
            Panel(new ActionMenu { options = ActionMenu.MENU_OPTIONS.colorWhite, menu = ActionMenu.MenuName.Options, optionsElement = ActionMenu.OptionsElementName.Autosave }));
        Assert.Equal(new Color(0.6f, 0f, 0f), save.fontColor);
        Assert.Equal(new Color(0.6f, 0f, 0f), save.fontHighlightColor);
        Assert.Equal(Color.white, autosave.fontColor);

        // Autosave writes slot 0 into the fresh persistentDataPath folder HostSetup made, and
        // SaveSystem then reports that slot as existing.
        Run(Panel(new ActionMenu { options = ActionMenu.MENU_OPTIONS.autosave }));
        Assert.True(File.Exists(Application.persistentDataPath + "/0_TheSundew_save"));
        Assert.True(SaveSystem.DoesSaveExist(0));

        // The icon animation shows its first frame at once and finishes on its own later. The test
        // therefore polls the highlight texture up to 40 times at 100 ms, about four seconds,
        // before checking the final textures of both notes elements.
        Run(Panel(new ActionMenu { options = ActionMenu.MENU_OPTIONS.animateMenuIcon, icon = ActionMenu.MenuIconName.NotesIcon }));
        Assert.Equal("NotesMove1", notes.backgroundTexture.name);
        for (int wait = 0; wait < 40 && notes.highlightTexture.name != "NotesOn"; wait++)
            await Task.Delay(100);
        Assert.Equal("NotesOn", notes.highlightTexture.name);
        Assert.Equal("NotesOff", notes.backgroundTexture.name);
        Assert.Equal("NotesDisconnected", notesOff.backgroundTexture.name);
    }

    [Fact]
    public void Text()
    {
        // The language variable starts as English; after German is picked, the switch writes the
        // matching name from the language list HostSetup fills.
        Var(Constants.LANGUAGE_ID, "Language", "English");
        Options.SetLanguage(Constants.GERMAN);
        ActionText Text(ActionText.TEXT_OPTIONS options) => Panel(new ActionText { options = options });

        Run(Text(ActionText.TEXT_OPTIONS.switchLanguageVariable));
        Assert.Equal("German", GlobalVariables.GetStringValue(Constants.LANGUAGE_ID));

        // Both skip options also set the speech screen time factor, so the factor is checked
        // beside the flag.
        Run(Text(ActionText.TEXT_OPTIONS.switchSkipTextOn));
        Assert.True(KickStarter.speechManager.allowSpeechSkipping);
        Assert.Equal(0.1f, KickStarter.speechManager.screenTimeFactor);
        Run(Text(ActionText.TEXT_OPTIONS.switchSkipTextOff));
        Assert.False(KickStarter.speechManager.allowSpeechSkipping);
        Assert.Equal(0.06f, KickStarter.speechManager.screenTimeFactor);
    }

    [Fact]
    public void VariablesAndSaves()
    {
        AddMenu(Constants.MENU_MAP_ICON);
        AddMenu(Constants.MENU_NOTES_ICON);
        // Global variables 5 to 8 hold the clue list, walking sound, dress and save slot; slot 3
        // is where saveVariables writes below.
        Var(5, "Clues", "knife");
        Var(6, Constants.WALKING_SOUND_VARIABLE, "Ground");
        Var(7, Constants.DRESS_VARIABLE, "Normal");
        Var(8, Constants.SAVE_SLOT_INDEX, "3");
        // This local function hides the class Ralvanor.Variables inside the method, which is why
        // the class is written out in full below.
        ActionVariables Variables(ActionVariables.VARIABLES_OPTIONS options) => Panel(new ActionVariables { options = options });

        // Values are joined to the variable's text with semicolons and removed by name, keeping
        // the rest in order.
        ActionVariables add = new ActionVariables { options = ActionVariables.VARIABLES_OPTIONS.addValuesToGlobalVariable, GVarName = "Clues", valuesSeparatedBySemicolon = "rope;key" };
        Run(Panel(add));
        Assert.Equal("knife;rope;key", GlobalVariables.GetStringValue(5));
        add.options = ActionVariables.VARIABLES_OPTIONS.removeValuesFromGlobalVariable;
        add.valuesSeparatedBySemicolon = "knife";
        Run(Panel(add));
        Assert.Equal("rope;key", GlobalVariables.GetStringValue(5));

        Run(Panel(new ActionVariables { options = ActionVariables.VARIABLES_OPTIONS.switchLocalVariable, variableOptions = Constants.LVAR_OPTIONS.JimmyIsHere, sceneOptions = Constants.SCENE_NAME_OPTIONS.s4_police_IT, booleanOptions = Constants.BOOLEAN_OPTIONS.setItToFalse }));
        Assert.True(Ralvanor.Variables.checkBoolLocalVariable("JimmyIsHere", "s4_police_IT", BoolValue.False));

        Run(Panel(new ActionVariables { options = ActionVariables.VARIABLES_OPTIONS.changeSoundVariable, soundOptions = Constants.SOUND_OPTIONS.Snow }),
            Panel(new ActionVariables { options = ActionVariables.VARIABLES_OPTIONS.changeDressVariable, dressOptions = Constants.DRESS_OPTIONS.WithNewOutfit }));
        Assert.Equal("Snow", GlobalVariables.GetStringValue(6));
        Assert.Equal("WithNewOutfit", GlobalVariables.GetStringValue(7));

        // The cursor is set off before saving so that reset, which turns it back on, and load,
        // which brings back off, can each be told apart; JimmyIsHere, set false above, works the
        // same way.
        Ralvanor.Variables.setCursor(false);
        Run(Variables(ActionVariables.VARIABLES_OPTIONS.saveVariables));
        Assert.True(File.Exists(Application.persistentDataPath + "/3_TheSundew_save"));
        Run(Variables(ActionVariables.VARIABLES_OPTIONS.resetVariables));
        Assert.True(Ralvanor.Variables.getCursor());
        Assert.True(Ralvanor.Variables.checkBoolLocalVariable("JimmyIsHere", "s4_police_IT", BoolValue.True));
        Run(Variables(ActionVariables.VARIABLES_OPTIONS.loadVariables));
        Assert.False(Ralvanor.Variables.getCursor());
        Assert.True(Ralvanor.Variables.checkBoolLocalVariable("JimmyIsHere", "s4_police_IT", BoolValue.False));
    }

    [Fact]
    public void Component()
    {
        GameObject train = Obj("train");
        RepeatedChange change = train.AddComponent<RepeatedChange>();
        GameObject marker = Obj("marker"), lamp = Obj("lamp");
        Obj("anna").transform.position = new Vector3(1, 2, 3);
        lamp.transform.position = new Vector3(4, 5, 6);
        // Every option gets the same three objects: train for the RepeatedChange switch, lamp as
        // the object whose position is read, and marker as the object moved.
        ActionComponent Component(ActionComponent.COMPONENT_OPTIONS options) =>
            Panel(new ActionComponent { options = options, objectToChange = train, objectToCheck = lamp, markerToMove = marker });

        Run(Component(ActionComponent.COMPONENT_OPTIONS.repeatedChangeDisable));
        Assert.False(change.enabled);
        Run(Component(ActionComponent.COMPONENT_OPTIONS.repeatedChangeEnable));
        Assert.True(change.enabled);

        // Anna is found by the object name anna. The marker takes the x and y of the position
        // read, with z set to 0, so (1, 2, 3) becomes (1, 2, 0).
        Run(Component(ActionComponent.COMPONENT_OPTIONS.getAnnaPosition));
        Assert.Equal(new Vector3(1, 2, 0), marker.transform.position);
        Run(Component(ActionComponent.COMPONENT_OPTIONS.getPosition));
        Assert.Equal(new Vector3(4, 5, 0), marker.transform.position);
    }

    [Fact]
    public void Inventory()
    {
        // Two items in AC's runtime inventory; clearInventory empties the list.
        KickStarter.runtimeInventory.localItems.AddRange(new[] { new InvItem { label = "pills" }, new InvItem { label = "key" } });
        Run(Panel(new ActionInventory { options = ActionInventory.INVENTORY_OPTIONS.clearInventory }));
        Assert.Empty(KickStarter.runtimeInventory.localItems);
    }
}
