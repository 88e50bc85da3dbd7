/*
 * Declares the shared option sets for the AC namespace as enums, plus three small interfaces that
 * other types can implement. Nearly every enum lets C# number its members from zero in the order
 * written, so each stored or cast integer depends on that order. Adding, removing or reordering a
 * member changes the meaning of any value already kept as a number. Only AC_TextTypeFlags,
 * AnimPlayModeBase and BoolValue set their numbers explicitly.
 */
namespace AC {

	public enum AC_2DFrameFlipping { None, LeftMirrorsRight, RightMirrorsLeft }

	public enum AC_ButtonClickType { TurnOffMenu, Crossfade, OffsetElementSlot, RunActionList, CustomScript, OffsetJournal, SimulateInput }

	public enum AC_CycleType { Language, CustomScript, Variable }

	public enum AC_Direction { None, Up, Down, Left, Right }

	/// <summary>
	/// Holds the same three names as ConversationDisplayType but in a different order: IconOnly is
	/// 0 here and 1 there, so casting one type to the other by number swaps IconOnly and TextOnly.
	/// </summary>
	public enum AC_DisplayType { IconOnly, TextOnly, IconAndText }

	public enum AC_GraphicType { Normal, DialoguePortrait, DocumentTexture, ObjectiveTexture }

	public enum AC_InputType { AlphaNumeric, NumbericOnly, AllowSpecialCharacters }

	public enum AC_InteractionMethod { ContextSensitive, ChooseInteractionThenHotspot, ChooseHotspotThenInteraction, CustomScript }

	public enum AC_InventoryBoxType { Default, HotspotBased, CustomScript, DisplaySelected, DisplayLastSelected, Container, CollectedDocuments, Objectives }

	public enum AC_LabelType { Normal, Hotspot, DialogueLine, DialogueSpeaker, GlobalVariable, ActiveSaveProfile, InventoryProperty, DocumentTitle, SelectedObjective }

	public enum AC_NavigationMethod { UnityNavigation, meshCollider, PolygonCollider, Custom }

	public enum AC_OnOff { On, Off }

	public enum AC_PathType { Loop, PingPong, ForwardOnly, IsRandom, ReverseOnly }

	public enum AC_PositionType { Centred, Aligned, Manual, FollowCursor, AppearAtCursorAndFreeze, OnHotspot, AboveSpeakingCharacter, AbovePlayer }

	/// <summary>
	/// Its numbering is separate from AC_PositionType: Aligned is 0 here but 1 in AC_PositionType,
	/// so converting between the two must go by member, not by cast.
	/// </summary>
	public enum AC_PositionType2 { Aligned, AbsolutePixels, RelativeToMenuSize }

	public enum AC_SaveListType { Save, Load, Import }

	public enum AC_ShiftInventory { ShiftPrevious, ShiftNext }

	public enum AC_SizeType { Automatic, Manual, AbsolutePixels }

	public enum AC_SliderType { Speech, Music, SFX, CustomScript, FloatVariable }

	/// <summary>
	/// Member order matches AC_TextTypeFlags exactly, so each flag equals 1 shifted left by this
	/// enum's value; for example Document is 11 here and 1 &lt;&lt; 11 = 2048 there.
	/// </summary>
	public enum AC_TextType { Speech, Hotspot, DialogueOption, InventoryItem, CursorIcon, MenuElement, HotspotPrefix, JournalEntry, InventoryItemProperty, Variable, Character, Document, Custom, Objective }

	/// <summary>
	/// Each member is a distinct power of two, so several text types can be combined in one value
	/// with bitwise OR and tested with AND; Speech | Hotspot gives 3. No member is zero, so a
	/// default or empty value matches no single named type.
	/// </summary>
	public enum AC_TextTypeFlags
	{
		Speech = 1,
		Hotspot = 2,
		DialogueOption = 4,
		InventoryItem = 8,
		CursorIcon = 16,
		MenuElement = 32,
		HotspotPrefix = 64,
		JournalEntry = 128,
		InventoryItemProperty = 256,
		Variable = 512,
		Character = 1024,
		Document = 2048,
		Custom = 4096,
		/// <summary>
		/// Highest bit in use is 8192 (2^13), one bit per AC_TextType member; a new type would take
		/// 16384.
		/// </summary>
		Objective = 8192
	}

	public enum AC_TimerType { Conversation, QuickTimeEventProgress, QuickTimeEventRemaining, LoadingProgress }

	public enum AC_ToggleType { Subtitles, CustomScript, Variable }

	/// <summary>
	/// Twenty-one members, numbered 0 to 20 with Custom last; inserting a category before Custom
	/// raises Custom's number and changes what saved numbers mean.
	/// </summary>
	public enum ActionCategory { ActionList, Camera, Character, Container, Dialogue, Document, Engine, Hotspot, Input, Inventory, Menu, Moveable, Object, Objective, Player, Save, Scene, Sound, ThirdParty, Variable, Custom }

	public enum ActionListEditorScrollWheel { PansWindow, ZoomsWindow }

	public enum ActionListSource { InScene, AssetFile }

	public enum ActionListType { PauseGameplay, RunInBackground }

	public enum AlignDragMovement { AlignToCamera, AlignToPlane }

	public enum AlignType { YAxisOnly, CopyFullRotation }

	public enum AngleSnapping { None, NinetyDegrees, FortyFiveDegrees }

	public enum AnimMethod { PlayCustom, StopCustom, BlendShape }

	public enum AnimMethodCharMecanim { ChangeParameterValue, SetStandard, PlayCustom }

	public enum AnimMethodMecanim { ChangeParameterValue, PlayCustom, BlendShape }

	/// <summary>
	/// Numbered 0 to 2, with PlayOnce at 0.
	/// </summary>
	public enum AnimPlayMode { PlayOnce, PlayOnceAndClamp, Loop }

	/// <summary>
	/// Starts at 1 so its two members keep the same numbers as PlayOnceAndClamp (1) and Loop (2) in
	/// AnimPlayMode, which lets a cast between the two types keep its meaning. Zero names no member
	/// here.
	/// </summary>
	public enum AnimPlayModeBase { PlayOnceAndClamp = 1, Loop = 2 }

	public enum AnimStandard { Idle, Walk, Run, Talk }

	public enum AnimatedCameraType { PlayWhenActive, SyncWithTargetMovement }

	public enum AnimationEngine { Legacy, Sprites2DToolkit, SpritesUnity, Mecanim, SpritesUnityComplex, Custom }

	public enum AppearType { Manual, MouseOver, DuringConversation, OnInputKey, OnInteraction, OnHotspot, WhenSpeechPlays, DuringGameplay, OnContainer, WhileLoading, DuringCutscene, WhileInventorySelected, ExceptWhenPaused, DuringGameplayAndConversations, OnViewDocument }

	public enum ArrowPromptType { KeyOnly, ClickOnly, KeyAndClick }

	public enum AutoManual { Automatic, Manual }

	public enum BoolCondition { EqualTo, NotEqualTo }

	/// <summary>
	/// Values are set explicitly so False is 0 even though True is listed first; an unset field
	/// therefore reads as False, and casting a 0 or 1 integer gives the matching value.
	/// </summary>
	public enum BoolValue { True = 1, False = 0 }

	public enum CSVFormat { Standard, Legacy }

	public enum CameraLocConstrainType { TargetX, TargetZ, TargetAcrossScreen, TargetIntoScreen, SideScrolling, TargetHeight }

	public enum CameraPerspective { TwoD, TwoPointFiveD, ThreeD }

	public enum CameraRotConstrainType { TargetX, TargetZ, TargetAcrossScreen, TargetIntoScreen, LookAtTarget }

	public enum CameraShakeEffect { Translate, Rotate, TranslateAndRotate }

	public enum CameraSplitOrientation { Horizontal, Vertical, Overlay }

	public enum CancelInteractions { CursorLeavesMenuOrHotspot, CursorLeavesMenu, ClickOffMenu, ViaScriptOnly }

	public enum ChangeNavMeshMethod { ChangeNavMesh, ChangeNumberOfHoles }

	public enum ChangeType { Enable, Disable }

	public enum CharFaceType { Body, Head }

	public enum CharState { Idle, Custom, Move, Decelerate }

	public enum CharacterEvasion { None, OnlyStationaryCharacters, AllCharacters }

	public enum CharacterEvasionPoints { Four, Eight, Sixteen }

	public enum CheckVisState { InScene, InCamera }

	public enum ChooseSceneBy { Number, Name }

	public enum ClickMarkerPosition { ColliderContactPoint, PlayerDestination }

	public enum ConversationAction { ReturnToConversation, Stop, RunOtherConversation }

	public enum ConversationDisplayType { TextOnly, IconOnly, IconAndText }

	/// <summary>
	/// W is listed first, so W is 0, X is 1, Y is 2 and Z is 3.
	/// </summary>
	public enum Coord { W, X, Y, Z }

	public enum CraftingElementType { Ingredients, Output }

	public enum CursorDisplay { Always, OnlyWhenPaused, Never }

	public enum CursorRendering { Software, Hardware }

	public enum CycleUIBasis { Button, Dropdown }

	public enum DebugWindowDisplays { Never, EditorOnly, EditorAndBuild }

	public enum DeleteProfileType { ActiveProfile, SetSlotIndex, SlotIndexFromVariable, SetProfileID }

	public enum DirectMovementType { RelativeToCamera, TankControls }

	public enum DirectTouchScreen { DragBased, CustomInput }

	public enum DisplayActionsInEditor { ArrangedHorizontally, ArrangedVertically }

	public enum DoubleClickMovement { MakesPlayerRun, RequiredToWalk, Disabled }

	public enum DoubleClickingHotspot { MakesPlayerRun, TriggersInteractionInstantly, DoesNothing }

	public enum DragElementType { EntireMenu, SingleElement }

	public enum DragMode { LockToTrack, RotateOnly, MoveAlongPlane }

	public enum DragMovementCalculation { DragVector, CursorPosition }

	public enum DragRotationType { None, Roll, Screw }

	/// <summary>
	/// None is 0, so a default or newly created field of this type starts with no drag in progress.
	/// </summary>
	public enum DragState { None, Player, Inventory, PreInventory, Menu, ScreenArrows, Moveable, _Camera }

	public enum ElementOrientation { Horizontal, Vertical, Grid }

	public enum FadeType { fadeIn, fadeOut }

	public enum FileAccessState { Before, After, Fail }

	public enum FilterSpeechLine { Type, Text, Scene, Speaker, Description, ID, All }

	public enum FirstPersonHeadBobMethod { BuiltIn, CustomAnimation, CustomScript }

	public enum FirstPersonTouchScreen { TouchControlsTurningOnly, OneTouchToMoveAndTurn, OneTouchToTurnAndTwoTouchesToMove, CustomInput }

	public enum ForceGameplayCursor { None, KeepLocked, KeepUnlocked }

	public enum GameObjectParameterReferences { ReferencePrefab, ReferenceSceneInstance }

	/// <summary>
	/// Normal is 0 and is the value a field of this type holds before anything sets it.
	/// </summary>
	public enum GameState { Normal, Cutscene, DialogOptions, Paused }

	public enum GameTextSorting { None, ByID, ByDescription }

	public enum GetVarMethod { EnteredValue, GlobalVariable, LocalVariable, ComponentVariable }

	public enum GlobalLocal { Global, Local }

	public enum Hand { Left, Right }

	public enum HeadFacing { None, Hotspot, Manual }

	public enum HighlightState { None, Normal, Flash, Pulse, On }

	public enum HighlightType { Enable, Disable, PulseOnce, PulseContinually }

	public enum HotspotDetection { MouseOver, PlayerVicinity, CustomScript }

	public enum HotspotIcon { Texture, UseIcon }

	public enum HotspotIconDisplay { Never, Always, OnlyWhenHighlighting, OnlyWhenFlashing, ViaScriptOnly }

	/// <summary>
	/// NotFound is 0 and is what an unassigned value of this type reads as.
	/// </summary>
	public enum HotspotInteractionType { NotFound, Use, Examine, Inventory, UnhandledInventory, UnhandledUse }

	public enum HotspotsInVicinity { NearestOnly, CycleMultiple, ShowAll }

	/// <summary>
	/// Implementers supply two parameterless hooks that return nothing; the interface fixes no
	/// order between them, so whoever calls them decides when each runs.
	/// </summary>
	public interface ISave
	{
		void PreSave ();
		void PostLoad ();
	}

	/// <summary>
	/// Kept separate from ISave with its own method names, so one class can implement either
	/// interface or both without the method signatures clashing.
	/// </summary>
	public interface ISaveOptions
	{
		void PreSaveOptions ();
		void PostLoadOptions ();
	}

	/// <summary>
	/// Both members take an int index and the interface sets no range for it, so each implementer
	/// decides which indices are valid and how a string at one index relates to the ID at the same
	/// index.
	/// </summary>
	public interface ITranslatable
	{
		string GetTranslatableString (int index);
		int GetTranslationID (int index);
	}

	public enum InputCheckType { Button, Axis, SingleTapOrClick, DoubleTapOrClick }

	public enum InputMethod { MouseAndKeyboard, KeyboardOrController, TouchScreen }

	/// <summary>
	/// Its first two members use the same numbers as BoolCondition (EqualTo is 0, NotEqualTo is 1);
	/// LessThan and MoreThan, at 2 and 3, have no match there.
	/// </summary>
	public enum IntCondition { EqualTo, NotEqualTo, LessThan, MoreThan }

	public enum InteractionIcon { Use, Examine, Talk }

	public enum InteractionSource { InScene, AssetFile, CustomScript }

	public enum InteractionType { Use, Examine, Inventory }

	public enum InvAction { Add, Remove, Replace }

	public enum InventoryActiveEffect { None, Simple, Pulse }

	public enum InventoryEventType { Add, Remove, Select, Deselect }

	public enum InventoryHandling { ChangeCursor, ChangeHotspotLabel, ChangeCursorAndHotspotLabel }

	public enum InventoryInteractions { Multiple, Single }

	public enum InventoryItemCountDisplay { OnlyIfMultiple, Always, Never }

	public enum InventoryPropertyType { SelectedItem, LastClickedItem, MouseOverItem }

	public enum JournalType { NewJournal, DisplayExistingJournal, DisplayActiveDocument }

	public enum LimitDirectMovement { NoLimit, FourDirections, EightDirections }

	public enum LinkUIGraphic { ImageComponent, ButtonTargetGraphic }

	public enum LipSyncMode { Off, FromSpeechText, ReadPamelaFile, ReadSapiFile, ReadPapagayoFile, FaceFX, Salsa2D, RogoLipSync }

	public enum LipSyncOutput { Portrait, PortraitAndGameObject, GameObjectTexture }

	/// <summary>
	/// No is 0, so a default value means no load is under way.
	/// </summary>
	public enum LoadingGame { No, InSameScene, InNewScene, JustSwitchingPlayer }

	/// <summary>
	/// NoChange is 2, after Enabled and Disabled.
	/// </summary>
	public enum LockType { Enabled, Disabled, NoChange }

	public enum LookUseCursorAction { DisplayBothSideBySide, DisplayUseIcon, RightClickCyclesModes }

	public enum MainCameraForwardDirection { MainCameraComponent, CameraComponent }

	public enum ManageProfileType { CreateProfile, DeleteProfile, RenameProfile, SwitchActiveProfile }

}
