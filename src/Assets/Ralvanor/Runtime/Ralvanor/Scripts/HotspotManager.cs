/*
 * Switches Adventure Creator hotspots on and off across the scene while keeping ones that were
 * already off. disableHotspots first records, through Variables, the names of hotspots that are
 * currently off, then turns the rest off. enableHotspots later turns on only hotspots not in that
 * record, so the two must run in that order for pre-disabled hotspots to stay off. Further helpers
 * toggle single hotspots by object name and list the names of GUI hotspots.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AC;

namespace Ralvanor
{
    public class HotspotManager : MonoBehaviour
    {
        public static void enableHotspots()
        {
            switchHotspots(true);
        }

        public static void disableHotspots()
        {
            // Recording must come before switching; otherwise every hotspot would already be off
            // and all names would be saved.
            fillDisabledVariable();
            switchHotspots(false);
        }

        private static void fillDisabledVariable()
        {
            Hotspot hotspot = null;

            // FindObjectsOfType returns only active objects, so hotspots on inactive objects are
            // neither recorded nor switched.
            GameObject[] gos = (GameObject[])FindObjectsOfType(typeof(GameObject));
            List<string> disabledHotspots = new List<string>();

            foreach (GameObject go in gos)
            {
                hotspot = go.GetComponent<Hotspot>();
                if (hotspot != null && !hotspot.IsOn())
                {
                    disabledHotspots.Add(hotspot.name);
                }
            }

            Variables.setDisabledHotspots(disabledHotspots);
        }

        public static void switchHotspots(bool turnOn)
        {
            Hotspot hotspot = null;

            GameObject[] gos = (GameObject[])FindObjectsOfType(typeof(GameObject));
            List<string> disabledHotspots = Variables.getDisabledHotspots();

            foreach (GameObject go in gos)
            {
                hotspot = go.GetComponent<Hotspot>();
                if (hotspot != null)
                {
                    if (disabledHotspots != null)
                    {
                        // The name match ignores case; with no recorded list, the else branch
                        // below switches every hotspot.
                        if (!disabledHotspots.Contains(hotspot.name, System.StringComparer.OrdinalIgnoreCase))
                        { // Enable all hotspots that weren't disabled by the player
                            if (turnOn)
                            {
                                hotspot.TurnOn();
                            }
                            else
                            {
                                hotspot.TurnOff();
                            }
                        }
                    }
                    else
                    {
                        if (turnOn)
                        {
                            hotspot.TurnOn();
                        }
                        else
                        {
                            hotspot.TurnOff();
                        }
                    }         
                }
            }
        }

        /// <summary>
        /// Shows the renderer of the object named anna and turns on its hotspot; the object needs a
        /// Renderer component.
        /// </summary>
        public static void showAnna()
        {
            GameObject annaObject = GameObject.Find("anna");
            if (annaObject != null)
            {
                annaObject.GetComponent<Renderer>().enabled = true;
                Hotspot hotspot = annaObject.GetComponent<Hotspot>();
                if (hotspot != null)
                {
                    hotspot.TurnOn();
                }
            }
        }

        /// <summary>
        /// Mirror of showAnna for the object named Help: hides its renderer and turns its hotspot
        /// off.
        /// </summary>
        public static void hideHelp()
        {
            GameObject helpObject = GameObject.Find("Help");
            if (helpObject != null)
            {
                helpObject.GetComponent<Renderer>().enabled = false;
                Hotspot hotspot = helpObject.GetComponent<Hotspot>();
                if (hotspot != null)
                {
                    hotspot.TurnOff();
                }
            }
        }

        public static void enableAnna(bool turnOn)
        {
            enableHotspot("anna", turnOn); 
        }

        /// <summary>
        /// Does nothing if no active object has that name or if the object lacks a Hotspot.
        /// </summary>
        public static void enableHotspot(string gameObjectName, bool turnOn)
        {
            GameObject goItem = GameObject.Find(gameObjectName);
            if (goItem != null)
            {
                Hotspot hsItem = goItem.GetComponent<Hotspot>();
                if (turnOn)
                {
                    if (hsItem != null)
                    {
                        hsItem.TurnOn();
                    }
                }
                else
                {
                    if (hsItem != null)
                    {
                        hsItem.TurnOff();
                    }
                }
            }
        }

        /// <summary>
        /// Turns off the notes, intercom and map background hotspots without touching the disabled
        /// list.
        /// </summary>
        public static void disableGUIHotspots()
        {
            // Notes
            enableHotspot(Constants.NOTES_BACKGROUND_NAME, false);
            // Intercom
            enableHotspot(Constants.INTERCOM_BACKGROUND_NAME, false);
            // Map
            enableHotspot(Constants.MAP_BACKGROUND_NAME, false);
        }

        public static List<string> getGUIHotspots()
        {
            List<string> guiHotspots = new List<string>();

            // GUI
            guiHotspots.Add(Constants.NOTES_BACKGROUND_NAME);
            guiHotspots.Add(Constants.INTERCOM_BACKGROUND_NAME);
            guiHotspots.Add(Constants.MAP_BACKGROUND_NAME);

            // map
            GameObject mapContainer = GameObject.Find("MapHotspots");
            if (mapContainer != null)
            {
                Transform[] children = mapContainer.GetComponentsInChildren<Transform>();
                foreach (Transform child in children)
                {
                    if (child.name != "MapHotspots")
                    {
                        guiHotspots.Add(child.name);
                    }
                }
            }
            return guiHotspots;
        }

        /// <summary>
        /// Clears the stored disabled-hotspot list through Variables.
        /// </summary>
        public static void clearDisableHotspotList()
        {
            Variables.clearDisabledHotspots();
        }
    }
}
