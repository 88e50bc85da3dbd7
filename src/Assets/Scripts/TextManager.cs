/*
 * Adjusts Adventure Creator speech and conversation settings and keeps the Language global string
 * variable in step with Adventure Creator's language. The two skip switches write to the shared
 * SpeechManager. getLanguageSuffix maps the language to the suffix Notes uses to pick resource
 * files, and the two language methods copy the name between the variable and Options. The intercom
 * methods find conversations by GameObject name and change one option's state or chosen flag.
 */
using System;
using UnityEngine;
using AC;

namespace Ralvanor
{
	public class TextManager : MonoBehaviour
    {
        public static void switchSkipOn() {
            SpeechManager currentSpeechManager = KickStarter.speechManager;

            currentSpeechManager.allowSpeechSkipping = true;
            // These settings go onto KickStarter.speechManager, so they apply to all later speech
            // until switchSkipOff changes them.
            currentSpeechManager.screenTimeFactor        = 0.1F;
            currentSpeechManager.endScrollBeforeSkip     = true;
            currentSpeechManager.keepTextInBuffer        = false;
        }

        public static void switchSkipOff() {
            SpeechManager currentSpeechManager = KickStarter.speechManager;

            currentSpeechManager.allowSpeechSkipping = false;
            // Only skipping and the time factor are reset; endScrollBeforeSkip and
            // keepTextInBuffer keep whatever switchSkipOn set.
            currentSpeechManager.screenTimeFactor        = 0.06F;
        }

        public static String getLanguageSuffix() {
            String langName = Options.GetLanguageName();
            // Any language other than French, German or Spanish gets "_EN".
            String langSuffix = "_EN";
            if (langName == "French") {
                langSuffix = "_FR";
            } else if (langName == "German") {
                langSuffix = "_DE";
            } else if (langName == "Spanish") {
                langSuffix = "_SP";
            } else if (langName == "English") {
                langSuffix = "_EN";
            }

            return langSuffix;
        }

        // Only for log purpose
        public static void switchLanguageVariable() {
            String name;
            if (Options.GetLanguageName() != "") {
                name = Options.GetLanguageName();
            } else {
                name = "English";
            }
            GlobalVariables.SetStringValue((int)Constants.GlobalVar.Language, name, true);
        }

        // both name and ID are available in game but not at the beginning
        public static void setStartingLanguage() {
            String name = GlobalVariables.GetStringValue((int)Constants.GlobalVar.Language, true, 0);
            
            if (name == "French") {
                Options.SetLanguage(Constants.FRENCH);
            } else if (name == "German") {
                Options.SetLanguage(Constants.GERMAN);
            } else if (name == "Spanish") {
                Options.SetLanguage(Constants.SPANISH);
            } else if (name == "English") {
                Options.SetLanguage(Constants.ENGLISH); // Language.English = 1  {AC_CustomisationAssets.cs}
            } else {
                // An empty or unrecognised stored name keeps Adventure Creator's current language,
                // and that language's name is written back to the variable.
                name = Options.GetLanguageName();
            }

            GlobalVariables.SetStringValue((int)Constants.GlobalVar.Language, name, true);
        }

        // Conversation IntercomBasicQuestions {AC_Conversation_Intercom.asset}
        // Option 1  {AC_ConversationOption_Intercom_Options_1.asset}
        // Option 2  {AC_ConversationOption_Intercom_Options_2.asset}
        // Option 3  {AC_ConversationOption_Intercom_Options_3.asset}
        // Option 4  {AC_ConversationOption_Intercom_Options_4.asset}
        // Option 5  {AC_ConversationOption_Intercom_Options_5.asset}
        // Option 7  {AC_ConversationOption_Intercom_Options_7.asset}
        // Option 8  {AC_ConversationOption_Intercom_Options_8.asset}
        public static void ActivateIntercomLine(int lineID, Constants.SwitchType type) {
            // These flags feed SetOptionState(id, on, locked). Off gives off and unlocked, On
            // gives on and unlocked, OffForever gives off and locked, and OnForever gives on and
            // locked.
            bool offForever = false, onForever = false;
            Conversation conversation = GameObject.Find("IntercomBasicQuestions").GetComponent<Conversation>();
            
            // Display Title?
            if (type == Constants.SwitchType.On || type == Constants.SwitchType.OnForever) {
                onForever = true;

                // The blink list runs only when the option was off, so turning on a line that is
                // already on does not flash the intercom icon.
                if (!conversation.GetOptionWithID(lineID).isOn)
                    AdvGame.RunActionListAsset((ActionListAsset)Resources.Load("MenuBlinkIntercom"), -1, 0);
            }

            // Hide again upon new title
            if (type == Constants.SwitchType.OffForever || type == Constants.SwitchType.OnForever) {
                offForever = true;
            }
            conversation.SetOptionState(lineID, onForever, offForever);
        }

        public static void MarkOptionAsUnspoken(string conversationName, int lineID) {
            GameObject conversationObject = GameObject.Find(conversationName);
            if (null != conversationObject) {
                // Clearing hasBeenChosen makes the option count as not yet picked in the
                // conversation.
                conversationObject.GetComponent<Conversation>().GetOptionWithID(lineID).hasBeenChosen = false;
            } else {
                Debug.Log("Conversation " + conversationName + " not found.");
            }
        }
    }

}
