/*
 * Static helpers for the map screen. They hide every hotspot under the MapHotspots object,
 * re-enable and show those whose names Variables.getMapHotspots returns, then enable the map
 * background. isEmpty asks Variables whether that list is empty.
 */
using UnityEngine;
using System.Collections.Generic;
using AC;

namespace Ralvanor
{
    public class Map:MonoBehaviour
    {
        public static void disableMapHotspots()
        {
            GameObject mapContainer = GameObject.Find("MapHotspots");
            if (mapContainer != null)
            {
                // GetComponentsInChildren also returns the container's own Transform, hence the
                // name check; every other descendant must carry a Hotspot.
                Transform[] children = mapContainer.GetComponentsInChildren<Transform>();
                foreach (Transform child in children)
                {
                    if (child.name != "MapHotspots")
                    {
                        child.GetComponent<Hotspot>().TurnOff();
                    }
                }
            }
        }

        public static void showActivatedMapHotspots()
        {
            List<string> mapHotspots = Variables.getMapHotspots();
            foreach (string hotspot in mapHotspots)
            {
                // Each name is looked up scene-wide with GameObject.Find, which finds only active
                // objects; names that are not found are logged and skipped.
                GameObject go = GameObject.Find(hotspot);
                if (go != null)
                {
                    go.GetComponent<Hotspot>().TurnOn();
                    go.GetComponent<Renderer>().enabled = true;
                } else
                {
                    Debug.Log("Didn't find hotspot to activate: " + hotspot);
                }
            }

            HotspotManager.enableHotspot(Constants.MAP_BACKGROUND_NAME, true);
        }

        public static bool isEmpty()
        {
            return Variables.isMapHotspotsEmpty();
        }
    }
}
