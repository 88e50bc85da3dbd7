/*
 * Reports the monitor's current aspect ratio and switches the game to full screen at a 16:9
 * resolution from those the display supports, keeping the current size when none matches.
 */
using UnityEngine;

namespace Ralvanor
{
	public class ScreenManager : MonoBehaviour
    {
        public static float getScreenRatio() {
	        return (float)Screen.currentResolution.width / Screen.currentResolution.height;
	    }

	    public static bool changeResolution() {
        	Resolution wantedResolution = Screen.currentResolution;

        	foreach (var resolution in Screen.resolutions) {
            	Debug.Log("checked resolution: " + resolution);
            	Debug.Log("checked resolution: " + ((float)resolution.width / resolution.height));
            	Debug.Log("checked resolution: " + ((float)16/9));
	        	// This is an exact float comparison: 1920/1080 rounds to the same float as 16/9
	        	// and matches, while 1366/768 does not. The last match in Screen.resolutions wins.
	        	if (((float) resolution.width / resolution.height) == ((float)16/9))
	        		wantedResolution = resolution;
	    	}     

        	if ((wantedResolution.width == Screen.currentResolution.width) &&
                (wantedResolution.height == Screen.currentResolution.height)) {
	            Debug.Log("No 16/9 resolution found, stay on current resolution: " + wantedResolution);
	    	} else {
                Debug.Log("best resolution: " + wantedResolution);
	    	}

	    	// Full screen is applied even when the size is unchanged, and the method returns true
	    	// in every case.
	    	Screen.SetResolution(wantedResolution.width, wantedResolution.height, true);
	    	Debug.Log("new resolution: " + wantedResolution.width + "/" + wantedResolution.height);
	    	return true;
		}
    }

}
