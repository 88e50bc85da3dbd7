// Stand-in for Adventure Creator's API (AC): actions and the running of ActionList assets, as the game's scripts call them.
using System.Collections.Generic;
using UnityEngine;

namespace AC
{
    public class Action
    {
        public bool isDisplayed;
        public ActionCategory category;
        public string title;
        public string description;
        public bool isRunning;
        public float defaultPauseTime = 0.1f;

        public virtual float Run() { return 0f; }

        public virtual void Skip() { }

#if UNITY_EDITOR
        // Drawn by AC's editor as the designer picks the action's options.
        public virtual void ShowGUI() { }
#endif
    }

    // What a check does next: go on with the list, or stop it.
    public class ActionEnd
    {
        public bool stop;
    }

    public class ActionCheck : Action
    {
        public ActionEnd endIfTrue = new ActionEnd();
        public ActionEnd endIfFalse = new ActionEnd();

        public virtual ActionEnd End(List<Action> actions) { return ProcessResult(true, actions); }

        protected ActionEnd ProcessResult(bool result, List<Action> actions) { return result ? endIfTrue : endIfFalse; }
    }

    public class ActionListAsset : ScriptableObject
    {
        public List<Action> actions = new List<Action>();
    }

    public static class AdvGame
    {
        public static void RunActionListAsset(ActionListAsset actionListAsset)
        {
            RunActionListAsset(actionListAsset, -1, 0);
        }

        // Runs each action until its Run returns 0; a check's result decides whether the list goes on.
        public static void RunActionListAsset(ActionListAsset actionListAsset, int parameterID, int parameterValue)
        {
            if (actionListAsset == null)
                return;
            foreach (Action action in actionListAsset.actions)
            {
                while (action.Run() != 0f) { }
                if (action is ActionCheck check && check.End(actionListAsset.actions).stop)
                    return;
            }
        }
    }
}
