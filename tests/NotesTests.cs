/*
 * Checks how the notes page turns note ids into text. Each test adds ids by type with
 * Notes.addReminder, calls Notes.showNotes, and compares the text objects that NotesPage, called
 * from the constructor, creates hidden beside the notes background.
 */
using System.Linq;
using System.Threading.Tasks;
using AC;
using Ralvanor;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class NotesTests : HostSetup
{
    public NotesTests()
    {
        NotesPage();
    }

    [Fact]
    public void TheNotesPageShowsNotesInTheOrderAddedTodoBoxesMemoBulletsAndLineBreaks()
    {
        Notes.addReminder("3;1", Constants.NoteType.Note);
        Notes.addReminder("3;2", Constants.NoteType.Todo);
        Notes.addReminder("2", Constants.NoteType.Done);
        Notes.addReminder("2", Constants.NoteType.Memo);

        Notes.showNotes();

        Assert.Equal("Karin called: meet at the restaurant.\r\nBring the photo.\r\n\r\n"
            + "Anna woke up in her flat, the city lights blinking.\r\n\r\n", TextOf("NotesText"));
        Assert.Equal("☑  Call a taxi.\r\n☐  Find the missing drone\r\n     in the police lockers.\r\n", TextOf("TodoText"));
        Assert.Equal("•  Jimmy works in the IT room\r\n    on floor 58.\r\n", TextOf("MemoText"));
        Assert.Equal("TODO", TextOf("TodoTitle"));
        Assert.Equal("MEMO", TextOf("MemoTitle"));
        Assert.True(GameObject.Find("NotesText").GetComponent<Text>().enabled);
        Assert.True(GameObject.Find(Constants.NOTES_BACKGROUND_NAME).GetComponent<Hotspot>().IsOn());

        Notes.hideNotes();
        Assert.False(GameObject.Find("MemoText").GetComponent<Text>().enabled);
        Assert.False(GameObject.Find(Constants.NOTES_BACKGROUND_NAME).GetComponent<Hotspot>().IsOn());
    }

    [Fact]
    public void NotesAddedAfterTheHundredthStillShowInTheOrderAdded()
    {
        // Ids 1000 to 1099 add nothing to the page, so only 3 and 1 show. The five-second Wait on
        // a worker makes a hang fail the test instead of stalling the run.
        Notes.addReminder(string.Join(";", Enumerable.Range(1000, 100)) + ";3;1", Constants.NoteType.Note);

        Assert.True(Task.Run(Notes.showNotes).Wait(5000));
        Assert.Equal("Karin called: meet at the restaurant.\r\nBring the photo.\r\n\r\n"
            + "Anna woke up in her flat, the city lights blinking.\r\n\r\n", TextOf("NotesText"));
    }

    [Fact]
    public void ALanguageWithNoFileFallsBackToEnglishAndAnEmptyListShowsGlobalVariable25()
    {
        // With French picked, the memo still comes out in English, while the empty notes list
        // shows this variable's French entry.
        Var(Constants.NOTES_EMPTY_TEXT, "NotesEmpty", "Nothing yet.").translations.AddRange(new[] { "Nothing yet.", "Rien pour l'instant." });
        Options.SetLanguage(Constants.FRENCH);
        Notes.addReminder("1", Constants.NoteType.Memo);

        Notes.showNotes();

        Assert.Equal("•  Intercom code: 4-8-15.\r\n", TextOf("MemoText"));
        Assert.Equal("Rien pour l'instant.", TextOf("NotesText"));
    }
}
