using System;
using UnityEngine;
#if UNITY_EDITOR
using UnityEditor;
#endif
using AC;
using Ralvanor;
using static Ralvanor.Constants;

namespace AC {

	//<Summary>
	//Custom-made action to activate local variables, and add values separated by semi-colons to GVar
	//<Summary>
	[System.Serializable]
	public class ActionVariables : Action {
		

		public string action;
		public string valuesSeparatedBySemicolon;
		public string variableName;
		public string sceneName;
		public bool isSetToTrue;


		public VARIABLES_OPTIONS options;
		
		private const string TRUE = "true";
		private const string FALSE = "false";
		private const string ADD_TO_GVAR = "addValuesToGlobalVariable";
		private const string REMOVE_FROM_GVAR = "removeValuesFromGlobalVariable";
		private const string ADD_TO_LVAR = "addValuesToLVarFromAnotherScene";
		private const string CHANGE_SOUND_VAR = "changeSoundVariable";
		private const string CHANGE_DRESS_VAR = "changeDressVariable";
		private const string SAVE_VARIABLES = "saveVariables";
		private const string LOAD_VARIABLES = "loadVariables";
		private const string RESET_VARIABLES = "resetVariables";
		
		
		public string GVarName = "";

		// Custom-made options
		public LVAR_OPTIONS variableOptions;
		public BOOLEAN_OPTIONS booleanOptions;
		public SCENE_NAME_OPTIONS sceneOptions;
		public SOUND_OPTIONS soundOptions;
		public DRESS_OPTIONS dressOptions;
		
		public string soundVarName = "Ground";
		public string dressVarName = "Normal";
		

		public ActionVariables ()
		{
			this.isDisplayed = true;
			this.category = ActionCategory.Custom;
			this.title = "Variables";
			this.description = "Activate local variables, add values separated by semicolons to GVar.";
		}
		
		
		public override float Run ()
		{
			if (!isRunning)
			{
				if (action == ADD_TO_GVAR) 
				{
					
					VariableManager.addValuesToGlobalVariable(VariableManager.getGVarID(GVarName, "GlobalVariable"), valuesSeparatedBySemicolon);

				} 
				else if (action == REMOVE_FROM_GVAR) 
				{
					
					VariableManager.removeValuesFromGlobalVariable(VariableManager.getGVarID(GVarName, "GlobalVariable"), valuesSeparatedBySemicolon);

				} 
				else if (action == ADD_TO_LVAR) 
				{
					
					string valueString = "False";
					if (isSetToTrue) 
					{
						valueString = "True";
					}
					
					Ralvanor.Variables.activateLocalVariable(variableName, sceneName, valueString);

				} 
				else if (action == CHANGE_SOUND_VAR) 
				{
					
					GlobalVariables.SetStringValue(VariableManager.getGVarID("AnnaWalkingSound", "GlobalVariable"), soundVarName, true);

				} 
				else if (action == CHANGE_DRESS_VAR) 
				{
					
					GlobalVariables.SetStringValue(VariableManager.getGVarID("AnnaAppearance", "GlobalVariable"), dressVarName, true);

				}
				else if (action == SAVE_VARIABLES)
				{
					VariableManager.saveVariables(GlobalVariables.GetStringValue(VariableManager.getGVarID("SaveSlotIndex", "GlobalVariable"), true));
				}
				else if (action == LOAD_VARIABLES)
				{
					VariableManager.loadVariables(GlobalVariables.GetStringValue(VariableManager.getGVarID("SaveSlotIndex", "GlobalVariable"), true));
				}
				else if (action == RESET_VARIABLES)
				{
					Ralvanor.Variables.resetAll();
				}
				
				isRunning = true;
				return (defaultPauseTime);
			}
			
			isRunning = false;
			return 0f;
		}
		
		
		public override void Skip ()
		{
			Run ();
		}

		
#if UNITY_EDITOR
		override public void ShowGUI ()
		{
			options = (VARIABLES_OPTIONS) EditorGUILayout.EnumPopup("Method:", options);
			instantiateMethodName(options);

			if (action == ADD_TO_GVAR || action == REMOVE_FROM_GVAR)
			{
				GVarName = EditorGUILayout.TextField("Global variable label:", GVarName);
				valuesSeparatedBySemicolon = EditorGUILayout.TextField("Values separated by semicolon:", valuesSeparatedBySemicolon);
			}
			else if (action == ADD_TO_LVAR)
			{
				variableOptions = (LVAR_OPTIONS) EditorGUILayout.EnumPopup("Local variable:", variableOptions);
				variableName = Variables.instantiateVariableName(variableOptions);
				sceneOptions = (SCENE_NAME_OPTIONS) EditorGUILayout.EnumPopup("Scene:", sceneOptions);
				sceneName = Variables.instantiateSceneName(sceneOptions);
				booleanOptions = (BOOLEAN_OPTIONS) EditorGUILayout.EnumPopup("Value:", booleanOptions);
				isSetToTrue = Variables.instantiateBooleanOptions(booleanOptions);
			}
			else if (action == CHANGE_SOUND_VAR)
			{
				soundOptions = (SOUND_OPTIONS) EditorGUILayout.EnumPopup("Walking sound:", soundOptions);
				soundVarName = Variables.instantiateSoundVariableLabel(soundOptions);
			}
			else if (action == CHANGE_DRESS_VAR)
			{
				dressOptions = (DRESS_OPTIONS) EditorGUILayout.EnumPopup("Dress:", dressOptions);
				dressVarName = Variables.instantiateDressVariableLabel(dressOptions);
			}
		}
#endif

		private void instantiateMethodName (VARIABLES_OPTIONS options) 
		{
			switch (options) {
				
				case VARIABLES_OPTIONS.addValuesToGlobalVariable:
					action = ADD_TO_GVAR;
					break;
					
				case VARIABLES_OPTIONS.removeValuesFromGlobalVariable:
					action = REMOVE_FROM_GVAR;
					break;
				
				case VARIABLES_OPTIONS.switchLocalVariable:
					action = ADD_TO_LVAR;
					break;
					
				case VARIABLES_OPTIONS.changeSoundVariable:
					action = CHANGE_SOUND_VAR;
					break;
					
				case VARIABLES_OPTIONS.changeDressVariable:
					action = CHANGE_DRESS_VAR;
					break;
					
				case VARIABLES_OPTIONS.saveVariables:
					action = SAVE_VARIABLES;
					break;
					
				case VARIABLES_OPTIONS.loadVariables:
					action = LOAD_VARIABLES;
					break;
					
				case VARIABLES_OPTIONS.resetVariables:
					action = RESET_VARIABLES;
					break;
					
				default:
					Debug.LogError("Unrecognized Option");
					break;
			}
		}

		public enum VARIABLES_OPTIONS {addValuesToGlobalVariable, removeValuesFromGlobalVariable, switchLocalVariable, changeSoundVariable, changeDressVariable, saveVariables, loadVariables, resetVariables};
	}
	
}
