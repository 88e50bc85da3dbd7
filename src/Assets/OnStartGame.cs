/*
 * At startup, changes the resolution unless the screen ratio equals 16/9, runs object and language
 * setup, then loads scene 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using AC;

namespace Ralvanor
{
    public class OnStartGame : MonoBehaviour
    {
        void Start()
        {
            // Check Screen resolution
            if (ScreenManager.getScreenRatio() != ((float)16/9)) {
            	Debug.Log("Wrong ratio");
                ScreenManager.changeResolution();
            }

            GameObjectManager.keepPersistingObjects();
            TextManager.setStartingLanguage();
            // Index 1 is the second scene in the build settings list.
            SceneManager.LoadScene(1);
        }
    }

}
