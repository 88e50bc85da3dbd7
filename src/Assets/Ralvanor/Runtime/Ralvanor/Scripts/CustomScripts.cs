/*
 * Maps an integer choice to one action: 3 turns text skipping on, 4 turns it off, and 1000 and
 * 1001 open two fixed web pages in the browser. Any other value does nothing.
 */
using UnityEngine;
using AC;
using Ralvanor;

namespace Ralvanor
{
    public class CustomScripts : MonoBehaviour
    {
        public void launchCustomScript (int scriptChoice)
        {
            if (scriptChoice == 3)
            {
                TextManager.switchSkipOn();
            } else if (scriptChoice == 4)
            {
                TextManager.switchSkipOff();
            } else if (scriptChoice == 1000) {
                Application.OpenURL("https://social.example/game-page");
            }
            else if (scriptChoice == 1001)
            {
                Application.OpenURL("https://crowdfunding.example/projects/game-campaign");
            }
        }
    }
}
