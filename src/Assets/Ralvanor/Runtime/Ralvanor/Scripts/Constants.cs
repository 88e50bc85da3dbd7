/*
 * Gathers compile-time values shared across the namespace: integer ids, resource and file names,
 * single-character separators, language ids with their labels and suffixes, autosave timings, and
 * enums for scenes, dialogues, switches, outfits, menus, notes and fonts. Nothing here holds
 * state, and the class has one static method, which returns the default scene. Several enums tie
 * their members to explicit numbers, and GlobalVar reuses three of the integer constants, so
 * editing a number here can change what an enum member equals.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Ralvanor
{
    public class Constants
    {
        /// <summary>
        /// Plain integer ids. AUTOSAVE_ID, LANGUAGE_ID and DEMO_MODE also define
        /// GlobalVar.AutosaveActivated, Language and IsDemo, so the constant and its enum member
        /// must change together.
        /// </summary>
        public const int CUTSCENE_RUNNING = 1;
        public const int SPACE_INVADER_TOTAL = 3;
        public const int DEBUG_ON = 7;
        public const int AUTOSAVE_ID = 10;
        public const int LANGUAGE_ID = 11;
        public const int DEMO_MODE = 23;
        public const int NOTES_EMPTY_TEXT = 25;
        public const int SKIP_INTRO = 30;

        public const string NOTES_DIR = "Notes/";
        public const string NOTES_FILE = "AnnaNotes";
        public const string TODO_FILE = "AnnaTodo";
        public const string MEMO_FILE = "AnnaMemo";
        public const string DONE_NOT_A_FILE = "AnnaDone";
        public const string SAVE_FILE = "TheSundew_save";
        public const string MENU_NOTES_ICON = "Notes Icon";
        public const string MENU_MAP_ICON = "Map Icon";
        public const string MENU_INTERCOM_ICON = "Intercom Icon";

        /// <summary>
        /// No SCENE_NAME_OPTIONS member starts with this prefix; the lowest scene member is
        /// s1_flat_night.
        /// </summary>
        public const string SCENE_INIT_PREFIX = "s0_";
        public const string SCENE_INTRO_NAME = "demo_intro";

        /// <summary>
        /// These are four different single characters, kept as char so they can be passed straight
        /// to string.Split or IndexOf.
        /// </summary>
        public const char VARIABLES_TYPE_PREFIX = '=';
        public const char VARIABLES_TYPE_SEPARATOR = '|';
        public const char VARIABLES_SEPARATOR = ';';
        public const char LVARS_SEPARATOR = ':';

        public const string MAP_AVAILABLE_PREFIX = "MapAvailable";
        public const string CURSOR_ENABLED_PREFIX = "CursorEnabled";
        public const string CURSOR_POINT_PREFIX = "CursorPoint";
        public const string MAP_PREFIX = "Map";
        public const string LVARS_PREFIX = "LVars";
        public const string LOCAL_VARIABLE = "LocalVariable";
        public const string GLOBAL_VARIABLE = "GlobalVariable";

        public const string WALKING_SOUND_VARIABLE = "AnnaWalkingSound";
        public const string DRESS_VARIABLE = "AnnaAppearance";
        public const string SAVE_SLOT_INDEX = "SaveSlotIndex";

        /// <summary>
        /// Language ids run from 1 to 4 and line up, in the same order, with the label and suffix
        /// groups below; Spanish uses the suffix _SP.
        /// </summary>
        public const int ENGLISH = 1;
        public const int FRENCH = 2;
        public const int GERMAN = 3;
        public const int SPANISH = 4;

        public const string ENGLISH_LANGUAGE_LABEL = "English";
        public const string FRENCH_LANGUAGE_LABEL = "French";
        public const string GERMAN_LANGUAGE_LABEL = "German";
        public const string SPANISH_LANGUAGE_LABEL = "Spanish";

        public const string ENGLISH_LANGUAGE_SUFFIX = "_EN";
        public const string FRENCH_LANGUAGE_SUFFIX = "_FR";
        public const string GERMAN_LANGUAGE_SUFFIX = "_DE";
        public const string SPANISH_LANGUAGE_SUFFIX = "_SP";

        public const string ACTIONLIST_RUNNING_NAME = "Autosave_Running";
        public const string ACTIONLIST_FINISHED_NAME = "Autosave_Finished";
        /// <summary>
        /// SEC_TO_MIN is the divisor that turns a count of seconds into minutes, for example 300 /
        /// 60 = 5.
        /// </summary>
        public const float AUTOSAVE_DELAY = 5f;
        public const float FIRST_AUTOSAVE_DELAY = 1f;
        public const float DISCARD_AUTOSAVE = 6f;
        public const float SEC_TO_MIN = 60f;

        public const string SCENE_FLAT_NAME = "s1_flat_night";
        public const string NOTES_BACKGROUND_NAME = "notes-bg";
        public const string INTERCOM_BACKGROUND_NAME = "intercom-bg";
        public const string MAP_BACKGROUND_NAME = "map-bg";

        /// <summary>
        /// The default scene's enum name, via ToString(), equals SCENE_FLAT_NAME, so both name the
        /// same scene.
        /// </summary>
        public static SCENE_NAME_OPTIONS getSceneDefault()
        {
            return SCENE_NAME_OPTIONS.s1_flat_night;
        }

        public enum CONVERSATION_OPTIONS
        {
            no_Conversation,
            IntercomBasicQuestions,
            KarinTalk
        }

        public enum BOOLEAN_OPTIONS
        {
            setItToTrue,
            setItToFalse
        }

        /// <summary>
        /// Each member's numeric value equals the number after its s prefix. no_scene is 0 and the
        /// members count up to s8 at 8. Explicit values restart the count at 10, 15, 20, 23 and 28,
        /// so s32_abashiri_desk is 32. Gaps such as 9 or 13 have no member.
        /// </summary>
        public enum SCENE_NAME_OPTIONS {
            no_scene,
            s1_flat_night,
            s2_police_entrance,
            s3_police_floor_58,
            s4_police_IT,
            s5_police_laboratory,
            s6_police_floor_57,
            s7_police_meeting,
            s8_police_lockers,
            s10_minegishi_heights = 10,
            s11_restaurant,
            s12_bathroom_restaurant,
            s15_town_hall = 15,
            s16_first_floor,
            s17_last_floor,
            s18_balconies,
            s20_first_train = 20,
            s23_abashiri = 23,
            s24_abashiri_wasteland,
            s25_abashiri_houses,
            s28_abashiri_distillery = 28,
            s29_abashiri_attic,
            s30_abashiri_seaside,
            s31_abashiri_fishroom,
            s32_abashiri_desk
        }

        public enum SOUND_OPTIONS
        {
            Ground,
            Carpet,
            Snow,
            Mud,
            Gravel
        }

        /// <summary>
        /// Members are grouped by place, not by value, yet every value from 0 to 22 appears exactly
        /// once; a new member should take 23 to keep the values unique.
        /// </summary>
        public enum LVAR_OPTIONS
        {
            no_LVar = 0,
            //Flat only
            IsBottaxiVisible = 1,
            // Restaurant only
            IchiroIsHere = 2,
            DonnaIsHere = 4,
            MenAreHere = 6,
            RestaurantTerrace = 7,
            AfterCutscene = 8,
            CutsceneReadyToStart = 9,
            // Restaurant +  Town hall beeswax
            JimmyIsHere = 3,
            FilledDartsDeposited = 5,
            // in police + train
            DrugWasTaken = 10,
            TaxiWasCalled = 11,
            HouseLightsOff = 12,
            ScramblerWasTested = 20,
            GlueIsReady = 21,

            // Town hall, beekeeper, wax cutscene variables
            BeekeeperBowlEated = 13,
            BeekeeperTalkedAboutRing = 14,
            BeekeperRingWasSeen = 15,
            DigicodeWasSeen = 16,

            // Train 2
            BatteryIsCharged = 17,
            CyborgToldAboutBattery = 18,
            CyborgMovedToDesk = 19,

            TrainCutsceneWasPlayed = 22
        }

        public enum SwitchType
        {
            On,
            Off,
            OnForever,
            OffForever
        }

        /// <summary>
        /// Chained is pinned to 3, so 2 has no member and the entries after it are 4 to 7.
        /// </summary>
        public enum DRESS_OPTIONS
        {
            Normal,
            Dark,
            Chained = 3,
            ChainedAndBloody,
            PrisonerAndBloody,
            PrisonerAndBandaged,
            WithNewOutfit
        }

        public enum MenuColor
        {
            White,
            DarkRed
        }

        public enum NoteType
        {
            Note,
            Todo,
            Done,
            Memo
        }

        public enum Font
        {
            EuropeanPixel,
            JapanesePixel
        }

        /// <summary>
        /// These resolve to 10, 11, 12, 13 and 23; IsDemo follows DEMO_MODE.
        /// </summary>
        public enum GlobalVar
        {
            AutosaveActivated = AUTOSAVE_ID,
            Language = LANGUAGE_ID,
            IsMenuDesktop = 12,
            FirstLoading = 13,
            IsDemo = DEMO_MODE
        }

        public enum Files
        {
            Autosave = 0
        }
    }

}
