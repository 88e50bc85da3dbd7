/*
 * Flickers scene lights on two independent timers. Start finds four sprite objects by name, shows
 * only the night mask, and records the start time for both timers. Each Update compares elapsed
 * time against growing thresholds in nested checks, so later steps overwrite earlier ones within a
 * frame. The last step resets its timer, which starts the cycle again.
 */
using UnityEngine;
using AC;

namespace Ralvanor
{
    public class LightFlash : MonoBehaviour
    {
        private GameObject bg;
        private GameObject fg;
        private GameObject mask;
        private GameObject bgLight;
        /// <summary>
        /// Durations are in seconds, matching Time.time. lightShow drives the background light
        /// timer, and the other four drive the main flash.
        /// </summary>
        private float lightShow = 25.0f;
        private float longShow = 35.0f;
        private float shortShow = 0.2f;
        private float longHide = 0.4f;
        private float shortHide = 0.2f;
        private float oldTime;
        private float oldTimeLight;


        /// <summary>
        /// All four objects must be active when Start runs, because GameObject.Find returns null
        /// otherwise and the GetComponent calls would throw.
        /// </summary>
        void Start()
        {
            // Look for the lights
            bg = GameObject.Find("s1_night_bg_light");
            fg = GameObject.Find("s1_night_fg_light");
            mask = GameObject.Find("s1_night_mask");
            bgLight = GameObject.Find("s1_light_mask");

            bg.GetComponent<SpriteRenderer>().enabled = false;
            fg.GetComponent<SpriteRenderer>().enabled = false;
            mask.GetComponent<SpriteRenderer>().enabled = true;
            bgLight.GetComponent<SpriteRenderer>().enabled = false;

            // Keep track of when it started
            oldTime = Time.time;
            oldTimeLight = Time.time;
        }

        void Update()
        {
            // The background light cycle after 25 s is: on at 25.0, off at 25.2, on at 25.6, and
            // off at 25.8, where oldTimeLight is reset.
            if ((Time.time - oldTimeLight) >= lightShow) {
                bgLight.GetComponent<SpriteRenderer>().enabled = true;

                if ((Time.time - oldTimeLight) >= lightShow + shortHide)
                {
                    bgLight.GetComponent<SpriteRenderer>().enabled = false;
                    if ((Time.time - oldTimeLight) >= lightShow + (3 * shortHide))
                    {
                        bgLight.GetComponent<SpriteRenderer>().enabled = true;

                        if ((Time.time - oldTimeLight) >= lightShow + (4 * shortHide))
                        {
                            bgLight.GetComponent<SpriteRenderer>().enabled = false;
                            oldTimeLight = Time.time;
                        }
                    }
                }
            }

            // The main flash after 35 s is: bg and fg on with the mask off at 35.0, back to the
            // mask at 35.4, on again at 35.6, and off at 35.8, where oldTime is reset.
            if ((Time.time - oldTime) >= longShow) {
                bg.GetComponent<SpriteRenderer>().enabled = true;
                fg.GetComponent<SpriteRenderer>().enabled = true;
                mask.GetComponent<SpriteRenderer>().enabled = false;

                if ((Time.time - oldTime) >= longShow + longHide)
                {
                    bg.GetComponent<SpriteRenderer>().enabled = false;
                    fg.GetComponent<SpriteRenderer>().enabled = false;
                    mask.GetComponent<SpriteRenderer>().enabled = true;
                    
                    if ((Time.time - oldTime) >= longShow + longHide + shortShow)
                    {
                        bg.GetComponent<SpriteRenderer>().enabled = true;
                        fg.GetComponent<SpriteRenderer>().enabled = true;
                        mask.GetComponent<SpriteRenderer>().enabled = false;

                        if ((Time.time - oldTime) >= longShow + longHide + shortShow + shortHide)
                        { 
                            bg.GetComponent<SpriteRenderer>().enabled = false;
                            fg.GetComponent<SpriteRenderer>().enabled = false;
                            mask.GetComponent<SpriteRenderer>().enabled = true;
                            oldTime = Time.time;
                        }

                    }

                }
            }

        }
    }
}
