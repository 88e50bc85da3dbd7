/*
 * Static helpers that act on scene objects found by tag or name. They check that a tag is defined,
 * mark tagged objects to survive scene loads, hide renderers and UI text by tag, show or hide
 * sprites under a named container, and move a marker to an object's position. Each call searches
 * the scene afresh, so it affects only active objects present at that moment.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using AC;
using Ralvanor;
using UnityEngine.UI;


namespace Ralvanor
{
    public class GameObjectManager : MonoBehaviour
    {
        public static bool DoesTagExist(string tag)
        {
            // An undefined tag makes the lookup throw, and that becomes false; a defined tag with
            // no matching object still returns true.
            try
            {
                GameObject.FindGameObjectWithTag(tag);
                return true;
            }
            catch (System.Exception e)
            {
                Debug.Log("Tag doesn't exist - " + e);
                return false;
            }

        }
        public static void keepPersistingObjects() {

            // Only objects carrying the tag when this runs are kept; objects tagged later need
            // another call.
            GameObject[] gameObjectsToKeep = GameObject.FindGameObjectsWithTag("DontDestroyOnLoad");
            foreach (GameObject gObject in gameObjectsToKeep)
            {
                DontDestroyOnLoad(gObject);
            }
        }

        public static void hidePersistingObjects() {
            // Hide gameobject carrying sprites
            foreach (GameObject go in GameObject.FindGameObjectsWithTag("SpriteToHide")) {
                go.GetComponent<Renderer>().enabled = false;
            }

            // Hide intercom
            foreach (GameObject go in GameObject.FindGameObjectsWithTag("Intercom"))
            {
                go.GetComponent<Renderer>().enabled = false;
            }

            // Hide text
            foreach (GameObject go in GameObject.FindGameObjectsWithTag("TextToHide"))
            {
                go.GetComponent<Text>().enabled = false;
            }
        }

        /// <summary>
        /// Public wrappers that fix the on/off flag for changeSpritesByContainer.
        /// </summary>
        public static void displaySpritesByContainer(string containerName, string name = "")
        {
            changeSpritesByContainer(containerName, true, name);
        }

        public static void hideSpritesByContainer(string containerName, string name = "")
        {
            changeSpritesByContainer(containerName, false, name);
        }

        public static void turnPositionIntoMarkerPosition(GameObject objectToCheck, GameObject markerToMove)
        {
            Transform[] childrenOfcheck = objectToCheck.GetComponentsInChildren<Transform>();
            // Index 0 of GetComponentsInChildren is objectToCheck's own transform, so the marker
            // takes its x and y, with z forced to 0.
            markerToMove.transform.position = new Vector3(childrenOfcheck[0].position.x, childrenOfcheck[0].position.y, 0);
        }

        private static void changeSpritesByContainer(string containerName, bool turnOn, string name = "")
        {
            Transform[] children;

            GameObject container = GameObject.Find(containerName);

            if (container != null)
            {
                // The search includes the container itself and all nested descendants; each one
                // whose lowercased name contains the lowercased filter and that has a
                // SpriteRenderer is switched.
                children = container.GetComponentsInChildren<Transform>();
                if (children != null)
                {
                    SpriteRenderer spriteRenderer;
                    foreach (Transform child in children)
                    {
                        if (child.name.ToLower().Contains(name.ToLower()))
                        {
                            spriteRenderer = child.GetComponent<SpriteRenderer>();
                            if (spriteRenderer != null)
                            {
                                if (turnOn)
                                {
                                    spriteRenderer.enabled = true;
                                } else
                                {
                                    spriteRenderer.enabled = false;
                                }
                                
                            }
                        }
                        
                    }
                }
            }
        }
    }
}
