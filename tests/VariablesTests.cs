/*
 * Tests how game variables are kept and moved between saves: how value lists separated by
 * semicolons are merged into and removed from lists and global variables, how local variables of
 * any scene are set, compared and reset, and how a save slot written by saveVariables is restored
 * by loadVariables. Text comparisons of names, scene names and values are shown to ignore case.
 * When a save holds empty lists, loading it is shown to empty the current ones.
 */
using System.Collections.Generic;
using System.IO;
using AC;
using Ralvanor;
using UnityEngine;
using Xunit;

public class VariablesTests : HostSetup
{
    [Fact]
    public void ListsToAddKeepOnlyNewValuesAndListsAfterRemoveDropTheGivenOnes()
    {
        // Empty pieces are skipped and values already present are dropped: adding "1;3;;4" to
        // {1,2} gives {3,4}. A null result means nothing changed, both when nothing is new and
        // when a removal empties the list. A null current list takes all the given values.
        Assert.Equal(new List<int> { 3, 4 }, VariableManager.getListToAdd("1;3;;4", new List<int> { 1, 2 }));
        Assert.Null(VariableManager.getListToAdd("1;2", new List<int> { 1, 2 }));
        Assert.Equal(new List<int> { 1, 2 }, VariableManager.getListToAdd("1;2", (List<int>)null));
        Assert.Equal(new List<int> { 2 }, VariableManager.getListAfterRemove("1;3", new List<int> { 1, 2 }));
        Assert.Null(VariableManager.getListAfterRemove("1;2", new List<int> { 1, 2 }));
        Assert.Equal(new List<string> { "b" }, VariableManager.getListToAdd("a;b", new List<string> { "a" }));
        Assert.Equal(new List<string> { "a" }, VariableManager.getListAfterRemove("b", new List<string> { "a", "b" }));
    }

    [Fact]
    public void ValuesAreAddedToAndRemovedFromAGlobalVariableFoundByLabel()
    {
        Var(4, "Clues", "knife");
        int id = VariableManager.getGVarID("Clues", "GlobalVariable");
        Assert.Equal(4, id);
        // A label that matches no global variable gives id 0.
        Assert.Equal(0, VariableManager.getGVarID("Missing", "GlobalVariable"));

        // KNIFE matches the existing "knife" when case is ignored, so only rope and key are added
        // after it. Adding rope again returns false because nothing is new.
        Assert.True(VariableManager.addValuesToGlobalVariable(id, "rope;KNIFE;key"));
        Assert.Equal("knife;rope;key", GlobalVariables.GetStringValue(id));
        Assert.False(VariableManager.addValuesToGlobalVariable(id, "rope"));

        VariableManager.removeValuesFromGlobalVariable(id, "Rope;knife");
        Assert.Equal("key", GlobalVariables.GetStringValue(id));
    }

    [Fact]
    public void ALocalVariableOfAnotherSceneIsSetCheckedAndReset()
    {
        // An unset local variable of another scene is treated as True here.
        Assert.True(Variables.checkBoolLocalVariable("JimmyIsHere", "s4_police_IT", BoolValue.True));
        Variables.activateLocalVariable("JimmyIsHere", "s4_police_IT", "False");
        // The variable name and the scene name are both matched without regard to case. The same
        // name in a different scene does not match.
        Assert.True(Variables.checkBoolLocalVariable("jimmyishere", "S4_POLICE_IT", BoolValue.False));
        Assert.False(Variables.checkBoolLocalVariable("JimmyIsHere", "s1_flat_night", BoolValue.False));

        Variables.activateLocalVariable("Password", "s4_police_IT", "sundew");
        Variables.activateLocalVariable("Tries", "s4_police_IT", "3");
        Assert.True(Variables.checkStringLocalVariable("Password", "s4_police_IT", "Sundew"));
        Assert.True(Variables.checkIntegerLocalVariable("Tries", "s4_police_IT", 3));
        Assert.False(Variables.checkIntegerLocalVariable("Tries", "s4_police_IT", 4));

        // resetAll brings the bool back to its unset answer and removes the password value.
        Variables.resetAll();
        Assert.True(Variables.checkBoolLocalVariable("JimmyIsHere", "s4_police_IT", BoolValue.True));
        Assert.False(Variables.checkStringLocalVariable("Password", "s4_police_IT", "sundew"));
    }

    [Fact]
    public void VariablesSavedToTheFileComeBackWhenLoaded()
    {
        AddMenu(Constants.MENU_MAP_ICON);
        AddMenu(Constants.MENU_NOTES_ICON);
        Variables.setCursor(false);
        Variables.setCursorPoint(true);
        Variables.setMapAvailable(false);
        Variables.addMapHotspots(new List<string> { "police", "flat" });
        Variables.activateLocalVariable("DrugWasTaken", "s1_flat_night", "True");
        Notes.addReminder("3;1", Constants.NoteType.Note);
        Notes.addReminder("2", Constants.NoteType.Todo);
        Notes.addReminder("2", Constants.NoteType.Done);
        Notes.addReminder("5", Constants.NoteType.Memo);
        VariableManager.saveVariables("2");
        Assert.True(File.Exists(Application.persistentDataPath + "/2_TheSundew_save"));

        Variables.resetAll();
        VariableManager.loadVariables("2");

        Assert.False(Variables.getCursor());
        Assert.True(Variables.getCursorPoint());
        Assert.False(Variables.getMapAvailable());
        Assert.Equal(new List<string> { "police", "flat" }, Variables.getMapHotspots());
        Assert.True(Variables.checkBoolLocalVariable("DrugWasTaken", "s1_flat_night", BoolValue.True));
        Assert.Equal(new List<int> { 3, 1 }, Variables.Notes);
        Assert.Equal(new List<int> { 2 }, Variables.Todo);
        Assert.Equal(new List<int> { 2 }, Variables.Done);
        Assert.Equal(new List<int> { 5 }, Variables.Memos);
        // After loading, the notes icon menu is on and the map icon menu is off, which matches the
        // map being saved as unavailable.
        Assert.True(PlayerMenus.GetMenuWithName(Constants.MENU_NOTES_ICON).IsOn());
        Assert.False(PlayerMenus.GetMenuWithName(Constants.MENU_MAP_ICON).IsOn());
    }

    [Fact]
    public void AnEmptyValuesFieldChangesNothing()
    {
        AddMenu(Constants.MENU_MAP_ICON);
        Var(4, "Clues", "knife;rope");
        Variables.addMapHotspots(new List<string> { "police" });

        // The empty addNotes and addValuesToMap actions change nothing. Only the final note "2" is
        // added.
        Run(new ActionNotes { action = "addNotes", valuesSeparatedBySemicolon = "" }, new ActionHotspots { action = "addValuesToMap", valuesSeparatedBySemicolon = "" },
            new ActionNotes { action = "addNotes", valuesSeparatedBySemicolon = "2" });
        // An empty removal string leaves the global variable's text as it was.
        VariableManager.removeValuesFromGlobalVariable(4, "");

        Assert.Equal(new List<int> { 2 }, Variables.Notes);
        Assert.Equal(new List<string> { "police" }, Variables.getMapHotspots());
        Assert.Equal("knife;rope", GlobalVariables.GetStringValue(4));
    }

    [Fact]
    public void ASavedListComesBackAfterTheLastReminderOfItsKindWasRemoved()
    {
        AddMenu(Constants.MENU_MAP_ICON);
        AddMenu(Constants.MENU_NOTES_ICON);
        Notes.addReminder("2", Constants.NoteType.Todo);
        VariableManager.saveVariables("1");
        Notes.removeReminder("2", Constants.NoteType.Todo);

        VariableManager.loadVariables("1");

        Assert.Equal(new List<int> { 2 }, Variables.Todo);
    }

    [Fact]
    public void ListsEmptyInTheSaveAreEmptiedWhenItIsLoaded()
    {
        AddMenu(Constants.MENU_MAP_ICON);
        AddMenu(Constants.MENU_NOTES_ICON);
        Notes.addReminder("1", Constants.NoteType.Note);
        VariableManager.saveVariables("1");
        Notes.addReminder("2", Constants.NoteType.Todo);
        Notes.addReminder("2", Constants.NoteType.Done);
        Notes.addReminder("3", Constants.NoteType.Memo);
        Variables.addMapHotspots(new List<string> { "police" });

        VariableManager.loadVariables("1");

        Assert.Equal(new List<int> { 1 }, Variables.Notes);
        Assert.Empty(Variables.Todo);
        Assert.Empty(Variables.Done);
        Assert.Empty(Variables.Memos);
        Assert.Empty(Variables.getMapHotspots());
        Assert.False(PlayerMenus.GetMenuWithName(Constants.MENU_MAP_ICON).IsOn());
    }
}
