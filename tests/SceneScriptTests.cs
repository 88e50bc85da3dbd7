/*
 * Tests the game's startup and per-scene scripts by building a small scene for each one, advancing
 * it with timed frames, and asserting what it shows, plays, saves or loads. FlatScene registers a
 * scene with the global variables, menus and named objects that OnStartScene looks up. It first
 * puts them in the opposite of their expected end state, so each assertion shows a change that the
 * script made. The remaining tests each cover one component on its own: the train and light
 * effects, the night light timings, background scrolling, shader animation, inventory drag
 * shifting, menu scripts and the animation track.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using AC;
using Ralvanor;
using UnityEngine;
using UnityEngine.Timeline;
using UnityEngine.UI;
using Xunit;

// The scripts that Unity starts, each from its start on a scene that the test builds.
public class SceneScriptTests : HostSetup
{
    /// <summary>
    /// Registers the tags that Obj is given later, since the objects below carry them. Sets the
    /// language variable to "German", which OnStartGame is expected to turn into Constants.GERMAN.
    /// </summary>
    public SceneScriptTests()
    {
        Host.tags.AddRange(new[] { "DontDestroyOnLoad", "SpriteToHide", "Intercom", "TextToHide" });
        Var((int)Constants.GlobalVar.Language, "Language", "German");
    }

    /// <summary>
    /// Shown throws rather than returning false when the object is missing or has no Renderer,
    /// because GameObject.Find returns null for an unknown name.
    /// </summary>
    static bool Shown(string name) { return GameObject.Find(name).GetComponent<Renderer>().enabled; }

    // The objects and menus that OnStartScene's code finds by name.
    static void FlatScene(string sceneName)
    {
        Host.scenes.Add(sceneName);
        Host.activeScene = Host.scenes.IndexOf(sceneName);
        // These variables start at their default value. AutosaveActivated starts at 1 so that the
        // autosave tests only have to switch it off.
        Var((int)Constants.GlobalVar.IsDemo, "IsDemo");
        Var((int)Constants.GlobalVar.AutosaveActivated, "AutosaveActivated", val: 1);
        Var((int)Constants.GlobalVar.IsMenuDesktop, "IsMenuDesktop");
        Var((int)Constants.GlobalVar.FirstLoading, "FirstLoading");
        Var(3, "Kuretake");
        foreach (string title in new[] { Constants.MENU_NOTES_ICON, Constants.MENU_MAP_ICON, "Map GUI", "Kuretake Markers", "PlayerMenuBackground", "InGame" })
            AddMenu(title);
        // Map GUI starts on so that the test can show OnStartScene turning it off.
        PlayerMenus.GetMenuWithName("Map GUI").TurnOn();
        // Cursor icon id 0 has to exist so that its texture can be checked after OnStartScene sets
        // it.
        KickStarter.cursorManager.cursorIcons.Add(new CursorIcon { id = 0 });
        GameObject anna = Obj("anna");
        // Anna starts hidden and her hotspot starts off, so the later assertions that she is shown
        // and clickable prove OnStartScene turned them on.
        anna.AddComponent<SpriteRenderer>().enabled = false;
        anna.AddComponent<Hotspot>().TurnOff();
        Obj<Hotspot>("police", Obj("MapHotspots"));
        Obj<Hotspot>(Constants.MAP_BACKGROUND_NAME);
        Obj("sticker", null, "SpriteToHide").AddComponent<SpriteRenderer>();
        Obj("label", null, "TextToHide").AddComponent<Text>();
        GameObject help = Obj("Help");
        foreach (string key in new[] { "Use", "Look", "Take", "Talk", "Exit" })
            Obj<SpriteRenderer>("Help" + key, help);
    }

    [Fact]
    public void OnStartGameSwitchesTo16By9KeepsPersistingObjectsSetsTheLanguageAndLoadsScene1()
    {
        // The current 1280x1024 mode is not 16:9. The 1920x1080 entry in the list is the mode the
        // script is expected to switch to.
        Screen.currentResolution = new Resolution { width = 1280, height = 1024 };
        Screen.resolutions = new[] { new Resolution { width = 1920, height = 1080 }, new Resolution { width = 1280, height = 1024 } };
        // The DontDestroyOnLoad tag is what should let GameEngine survive the load of
        // s1_flat_night, while Start menu, which has no tag, is gone afterwards.
        Obj("GameEngine", null, "DontDestroyOnLoad").AddComponent<OnStartGame>();
        Obj("Start menu");

        Host.Frame(0.02f);

        Assert.Equal(1920, Screen.currentResolution.width);
        Assert.Equal(1080, Screen.currentResolution.height);
        Assert.NotNull(GameObject.Find("GameEngine"));
        Assert.Null(GameObject.Find("Start menu"));
        Assert.Equal(Constants.GERMAN, Options.GetLanguage());
        Assert.Equal("s1_flat_night", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void OnStartSceneSetsTheSceneUp()
    {
        FlatScene("s1_flat_night");
        // This is the demo case inside the flat. The police and map background hotspots, the
        // tagged sprite and text, and Map GUI are all expected to end up off.
        GlobalVariables.SetBooleanValue((int)Constants.GlobalVar.IsDemo, true);
        Obj<OnStartScene>("SceneManager");
        Host.Frame(0.02f);

        Assert.False(GameObject.Find("police").GetComponent<Hotspot>().IsOn());
        Assert.False(GameObject.Find(Constants.MAP_BACKGROUND_NAME).GetComponent<Hotspot>().IsOn());
        Assert.False(Shown("sticker"));
        Assert.False(GameObject.Find("label").GetComponent<Text>().enabled);
        Assert.False(PlayerMenus.GetMenuWithName("Map GUI").IsOn());
        Assert.True(PlayerMenus.GetMenuWithName("InGame").IsOn());
        Assert.True(Shown("anna"));
        Assert.True(GameObject.Find("anna").GetComponent<Hotspot>().IsOn());
        Assert.False(Shown("HelpUse") || Shown("HelpExit"));
        Assert.True(KickStarter.speechManager.allowSpeechSkipping);
        Assert.False(PlayerMenus.GetMenuWithName("Kuretake Markers").IsOn());
        Assert.Equal("PlayerMenusBgFlat", PlayerMenus.GetMenuWithName("PlayerMenuBackground").backgroundTexture.name);
        // Global variable 3 is registered at 3 in FlatScene, and OnStartScene leaves it at 1.
        Assert.Equal(1, GlobalVariables.GetAllVars().First(var => var.id == 3).val);
        Assert.Equal("NormalPointer", KickStarter.cursorManager.pointerIcon.texture.name);
        Assert.Equal("NormalUsePointer", KickStarter.cursorManager.cursorIcons[0].texture.name);
    }

    [Fact]
    public void OutsideTheFlatTheKuretakeMenuAndItsBackgroundAreOn()
    {
        // Outside the flat, the Kuretake Markers menu is turned on and the plain PlayerMenusBg
        // background is used, whereas the flat uses the Flat variant.
        FlatScene("s2_police_entrance");
        Obj<OnStartScene>("SceneManager");
        Host.Frame(0.02f);

        Assert.True(PlayerMenus.GetMenuWithName("Kuretake Markers").IsOn());
        Assert.Equal("PlayerMenusBg", PlayerMenus.GetMenuWithName("PlayerMenuBackground").backgroundTexture.name);
    }

    /// <summary>
    /// The case lines are: the flat scene saves, s0_start never saves, and the flat scene with the
    /// desktop menu open never saves.
    /// </summary>
    [Theory]
    [InlineData("s1_flat_night", false, true)]
    [InlineData("s0_start", false, false)]
    [InlineData("s1_flat_night", true, false)]
    public void AutosaveAfterAMinuteOutsideStartScenesAndTheDesktopMenu(string scene, bool menuDesktop, bool saved)
    {
        FlatScene(scene);
        GlobalVariables.SetBooleanValue((int)Constants.GlobalVar.IsMenuDesktop, menuDesktop);
        Obj<OnStartScene>("SceneManager");

        // Sixty one-second frames take the clock to the full minute, and still no save must exist.
        // The two frames after that are the point where a save is expected.
        for (int second = 0; second < 60; second++)
            Host.Frame(1f);
        Assert.False(SaveSystem.DoesSaveExist(0));
        Host.Frame(1f);
        Host.Frame(1f);

        Assert.Equal(saved, SaveSystem.DoesSaveExist((int)Constants.Files.Autosave));
        // Autosave maps to slot 0, so this checks that the file for slot 0 was written into
        // persistentDataPath as well as being reported by the save system.
        Assert.Equal(saved, File.Exists(Application.persistentDataPath + "/0_TheSundew_save"));
    }

    [Fact]
    public void AutosaveTurnedOnDuringPlayWaitsItsMinute()
    {
        FlatScene("s1_flat_night");
        GlobalVariables.SetBooleanValue((int)Constants.GlobalVar.AutosaveActivated, false);
        Obj<OnStartScene>("SceneManager");
        Host.Frame(1f);
        // Autosave is switched on after one second of play. The check below, two frames later,
        // shows the minute is timed from that point and not from the start of the scene.
        GlobalVariables.SetBooleanValue((int)Constants.GlobalVar.AutosaveActivated, true);

        Host.Frame(1f);
        Assert.False(SaveSystem.DoesSaveExist((int)Constants.Files.Autosave));
        for (int second = 0; second < 62; second++)
            Host.Frame(1f);
        Assert.True(SaveSystem.DoesSaveExist((int)Constants.Files.Autosave));
    }

    [Fact]
    public void HelpKeysShowTheirSpritesWhileHeldAndReturnSkipsTheIntro()
    {
        FlatScene("demo_intro");
        GlobalVariables.SetBooleanValue((int)Constants.GlobalVar.AutosaveActivated, false);
        // Music is marked as playing so that skipping the intro can be seen to stop it.
        KickStarter.stateHandler.GetMusicEngine().isPlaying = true;
        Obj<OnStartScene>("SceneManager");
        Host.Frame(0.02f);

        string[] sprites = { "HelpUse", "HelpLook", "HelpTake", "HelpTalk", "HelpExit" };
        KeyCode[] keys = { KeyCode.F1, KeyCode.F2, KeyCode.F3, KeyCode.F4, KeyCode.F5 };
        for (int i = 0; i < keys.Length; i++)
        {
            Host.Frame(0.02f, keysDown: new[] { keys[i] });
            // While one help key is held, exactly that key's sprite is shown and none of the other
            // four. For example, holding F3 makes the shown indexes [2].
            Assert.Equal(new[] { i }, Enumerable.Range(0, 5).Where(j => Shown(sprites[j])));
            Host.Frame(0.02f, keysUp: new[] { keys[i] });
            Assert.False(Shown(sprites[i]));
        }

        // Releasing Return rather than pressing it triggers the skip. It sets FirstLoading and
        // moves to scene index 2.
        Host.Frame(0.02f, keysUp: new[] { KeyCode.Return });
        Assert.True(GlobalVariables.GetBooleanValue((int)Constants.GlobalVar.FirstLoading));
        Assert.Equal(2, Host.activeScene);
        Assert.False(KickStarter.stateHandler.GetMusicEngine().isPlaying);
    }

    [Fact]
    public void TrainMovingBumpsAnnaAndTheObjectUpThenDown()
    {
        GameObject anna = Obj("AnnaSecondPart");
        Sound inside = Obj<Sound>("InsideTrain"), tadam = Obj<Sound>("TrainTadam");
        KickStarter.player = Obj<AC.Player>("Player");
        RepeatedChange train = Obj<RepeatedChange>("wagon");
        train.type = RepeatedChange.changeType.TrainMoving;
        train.isMain = true;
        train.amplitude = 5f;
        train.timeLapse = 1f;

        // With timeLapse 1, the first second passes with no movement (y stays 0 at t=1.0). At
        // t=1.5 Anna and the wagon are up by 0.1, the inside sound drops to 0.1 and the tadam
        // sound plays. By t=1.75 both are back at 0, the volume is back at 0.5, and the player's
        // scale is unlocked again.
        Host.Frame(0.5f);
        Host.Frame(0.5f);
        Assert.Equal(0f, anna.transform.position.y);
        Host.Frame(0.5f);
        Assert.Equal(0.1f, anna.transform.position.y, 5);
        Assert.Equal(0.1f, train.transform.position.y, 5);
        Assert.Equal(0.1f, inside.volume);
        Assert.True(tadam.isPlaying);
        Assert.True(KickStarter.player.lockScale);
        Host.Frame(0.25f);
        Assert.Equal(0f, anna.transform.position.y, 5);
        Assert.Equal(0f, train.transform.position.y, 5);
        Assert.Equal(0.5f, inside.volume);
        Assert.False(KickStarter.player.lockScale);
    }

    [Fact]
    public void LightProblemEndsEachCycleOff()
    {
        KickStarter.player = Obj<AC.Player>("Player");
        GameObject lamp = Obj("lamp");
        SpriteRenderer light = lamp.AddComponent<SpriteRenderer>();
        RepeatedChange flicker = lamp.AddComponent<RepeatedChange>();
        flicker.type = RepeatedChange.changeType.LightProblem;
        flicker.timeLapse = 1f;

        // Frames of 0.1 s and then 2 s pass more than one timeLapse of 1 s. Whatever the flicker
        // did inside the cycle, the light must be off when the cycle ends.
        Host.Frame(0.1f);
        Host.Frame(2f);
        Assert.False(light.enabled);
    }

    [Fact]
    public void NightLightsFlashOnTheirTimings()
    {
        foreach (string name in new[] { "s1_night_bg_light", "s1_night_fg_light", "s1_night_mask", "s1_light_mask" })
            Obj<SpriteRenderer>(name);
        Obj<LightFlash>("NightLights");
        // Traced through cumulative time: at 0.1 s only the night mask is on. At 25.1 s the light
        // mask comes on, and it goes off at 25.4, on at 25.8 and off at 26.0. At 35.3 s both night
        // lights come on and the mask goes off. At 35.6 the background light is off and the mask
        // is on, at 35.8 the background light is back, and at 36.0 both lights are off with the
        // mask on.
        Host.Frame(0.1f);
        Assert.True(Shown("s1_night_mask"));
        Assert.False(Shown("s1_light_mask") || Shown("s1_night_bg_light"));

        Host.Frame(25f);
        Assert.True(Shown("s1_light_mask"));
        Host.Frame(0.3f);
        Assert.False(Shown("s1_light_mask"));
        Host.Frame(0.4f);
        Assert.True(Shown("s1_light_mask"));
        Host.Frame(0.2f);
        Assert.False(Shown("s1_light_mask"));

        Host.Frame(9.3f);
        Assert.True(Shown("s1_night_bg_light") && Shown("s1_night_fg_light"));
        Assert.False(Shown("s1_night_mask"));
        Host.Frame(0.3f);
        Assert.False(Shown("s1_night_bg_light"));
        Assert.True(Shown("s1_night_mask"));
        Host.Frame(0.2f);
        Assert.True(Shown("s1_night_bg_light"));
        Host.Frame(0.2f);
        Assert.False(Shown("s1_night_bg_light") || Shown("s1_night_fg_light"));
        Assert.True(Shown("s1_night_mask"));
    }

    [Fact]
    public void BackgroundScrollsInItsDirectionAndWrapsAtTheTileSize()
    {
        BackgroundScrolling background = Obj<BackgroundScrolling>("clouds");
        background.transform.position = new Vector3(1, 1, 0);
        background.isEnabled = true;
        background.scrollSpeed = 2f;
        background.tileSize = 64f;
        background.pixelPerUnit = 16f;
        background.direction = BackgroundScrolling.scrollingType.Left;

        // At scroll speed 2 the x position moves 2 units left in 1 s, from 1 to -1. Another 1.5 s
        // would reach -4, which is exactly one tile (64 / 16 = 4 units), so the expected 0 is that
        // position wrapped back by one tile.
        Host.Frame(1f);
        Assert.Equal(new Vector3(-1, 1, 0), background.transform.position);
        Host.Frame(1.5f);
        Assert.Equal(new Vector3(0, 1, 0), background.transform.position);

        // When scrolling is disabled the position must stay where it was.
        background.isEnabled = false;
        Host.Frame(1f);
        Assert.Equal(new Vector3(0, 1, 0), background.transform.position);
    }

    [Fact]
    public void ShaderFloatAnimatorSetsTheMaterialFloatEachFrame()
    {
        ShaderFloatAnimator animator = Obj<ShaderFloatAnimator>("water");
        animator._shaderVariable = "_Wave";
        animator._value = 0.25f;
        Host.Frame(0.1f);
        // Changing the value between frames checks that the material float follows the latest
        // value on each frame, not only the first one.
        animator._value = 0.75f;
        Host.Frame(0.1f);
        Assert.Equal(0.75f, animator.GetComponent<Renderer>().material.GetFloat(Shader.PropertyToID("_Wave")));
    }

    [Fact]
    public void AnItemDraggedOverTheButtonShiftsTheInventoryByTheMouseHalfOfTheScreen()
    {
        MenuButton left = new MenuButton { title = "ShiftLeft" }, right = new MenuButton { title = "ShiftRight" };
        AddMenu("Inventaire", left, right);
        Screen.width = 1920;
        DragDropInventoryButton button = Obj<DragDropInventoryButton>("InventoryArrow");
        // uiButton is a non-public field, so reflection is used to give the component a Button to
        // work with.
        typeof(DragDropInventoryButton).GetField("uiButton", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(button, button.gameObject.AddComponent<Button>());

        // Hovering the button with no inventory drag in progress must not shift the inventory in
        // either direction.
        button.OnPointerEnter(new UnityEngine.EventSystems.PointerEventData());
        Host.Frame(0.5f);
        Assert.Equal(0, left.clicks + right.clicks);

        KickStarter.playerInput.dragState = DragState.Inventory;
        KickStarter.playerInput.mouseState = MouseState.HeldDown;
        // The screen is 1920 wide, so x = 1500 is in the right half and triggers ShiftRight. Later
        // x = 200 is in the left half and triggers ShiftLeft.
        KickStarter.playerInput.mousePosition = new Vector2(1500, 500);
        button.OnPointerEnter(new UnityEngine.EventSystems.PointerEventData());
        Host.Frame(0.5f);
        Assert.Equal(1, right.clicks);
        KickStarter.playerInput.mousePosition = new Vector2(200, 500);
        Host.Frame(0.5f);
        Assert.Equal(1, left.clicks);

        // Once the mouse is released, further frames must add no clicks, so the total stays at 2.
        KickStarter.playerInput.mouseState = MouseState.Normal;
        Host.Frame(0.1f);
        Host.Frame(0.5f);
        Assert.Equal(2, left.clicks + right.clicks);
    }

    [Fact]
    public void MenuScriptsSwitchSkippingAndOpenTheirLinks()
    {
        CustomScripts scripts = Obj<CustomScripts>("Menus");
        scripts.launchCustomScript(3);
        Assert.True(KickStarter.speechManager.allowSpeechSkipping);
        scripts.launchCustomScript(4);
        Assert.False(KickStarter.speechManager.allowSpeechSkipping);

        // The two link scripts are checked through the captured log text, which must hold an
        // OpenURL line for each of them.
        string log = LogOf(() => { scripts.launchCustomScript(1000); scripts.launchCustomScript(1001); });
        Assert.Contains("OpenURL: https://social.example/game-page", log);
        Assert.Contains("OpenURL: https://crowdfunding.example/projects/game-campaign", log);
    }

    [Fact]
    public void TheAnimationTrackTakes2DShotsBoundToACharacter()
    {
        Type track = typeof(CharacterAnimation2DTrack);
        Assert.True(track.IsSubclassOf(typeof(TrackAsset)));
        Assert.Equal(typeof(CharacterAnimation2DShot), track.GetCustomAttribute<TrackClipType>().inspectedType);
        Assert.Equal(typeof(AC.Char), track.GetCustomAttribute<TrackBindingType>().type);
    }
}
