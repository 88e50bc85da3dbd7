/*
 * Static helpers that change Adventure Creator player menus by looking them up by title through
 * PlayerMenus. They set which menus show during play and toggle the Map and Notes icons from game
 * state. They also recolour or refont one element, swap the Kuretake marker menu and its
 * background, and flash an icon's textures. showPlayingMenus calls turnMenuOnIfNotEmpty for the
 * two icons whose visibility depends on Notes and Map contents.
 */
using System;
using UnityEngine;
using AC;
using System.Threading.Tasks;

namespace Ralvanor
{
    public class MenuManager : MonoBehaviour
    {
        /// <summary>
        /// Resets menus for normal play. The map, intercom and autosave overlays close, and the
        /// icon bar, inventory background, in-game and background menus open. The "Inventaire" menu
        /// is turned off, "InventoryOff" is locked and "InventoryOn" is unlocked.
        /// </summary>
        public static void showPlayingMenus() {
            Menu menu;
            menu = PlayerMenus.GetMenuWithName("Map GUI");
            if (null != menu)
                menu.TurnOff(true);

           	menu = PlayerMenus.GetMenuWithName("Intercom GUI");
            if (null != menu)
                menu.TurnOff(true);

           	menu = PlayerMenus.GetMenuWithName("AutosaveRunning");
            if (null != menu)
               	menu.TurnOff(true);
        
           	// The Map icon is not turned on directly like the Intercom icon; its state depends on
           	// map contents and availability.
           	turnMenuOnIfNotEmpty("Map Icon");
            menu = PlayerMenus.GetMenuWithName("Intercom Icon");
            if (null != menu)
               	menu.TurnOn();

            /* INVENTORY */
            menu = PlayerMenus.GetMenuWithName("InventoryBackground");
            if (null != menu)
               	menu.TurnOn();

            menu = PlayerMenus.GetMenuWithName("Inventaire");
            if (null != menu)
               	menu.TurnOff(true);

            menu = PlayerMenus.GetMenuWithName("InventoryOff");
            if (null != menu)
            	menu.isLocked = true;
            
            menu = PlayerMenus.GetMenuWithName("InventoryOn");
            if (null != menu)
            	menu.isLocked = false;

            menu = PlayerMenus.GetMenuWithName("InGame");
            if (null != menu) 
                menu.TurnOn();

            menu = PlayerMenus.GetMenuWithName("PlayerMenuBackground");
            if (null != menu) 
                menu.TurnOn();

            /* NOTES */
            turnMenuOnIfNotEmpty("Notes Icon");
        }

        public static void turnMenuOnIfNotEmpty(String menuTitle) {
        	Menu menu = PlayerMenus.GetMenuWithName(menuTitle);

            if (menuTitle == "Notes Icon") {
            	if (Notes.isEmpty()) {
		            menu.TurnOff(true);
	            } else {
	                menu.TurnOn();   
	            }
            } else if (menuTitle == "Map Icon") {
            	if (Map.isEmpty()) {
	                menu.TurnOff(true);
	            } else if (!Variables.getMapAvailable()) {
	                menu.TurnOff(true);
	            } else {
	                menu.TurnOn();   
	            }
            }
        }

        public static void switchColor(String menu, String element, Constants.MenuColor newColor) {
        	var menuElement = PlayerMenus.GetElementWithName(menu, element);
            var newColorValue = Color.white;
            
            // Any colour other than DarkRed falls back to white. Font and highlight colours get
            // the same value, so hovering does not change the element's look. A Color built from
            // three arguments keeps alpha at 1.
            if (newColor == Constants.MenuColor.DarkRed)
                newColorValue = new Color(0.6f, 0f, 0f); // DARKRED
            
            menuElement.fontHighlightColor = newColorValue;
            menuElement.fontColor = newColorValue;
        }

        public static void switchFont(String menu, String element, String fontName) {
        	var menuElement = PlayerMenus.GetElementWithName(menu, element);
            Font newFont = Resources.Load(fontName) as Font;
            menuElement.font = newFont;
            // Only "jackeyfont" gets the 2.4 scale; every other font name uses 1.8.
            if (fontName == "jackeyfont")
                menuElement.fontScaleFactor = 2.4F;
            else
                menuElement.fontScaleFactor = 1.8F;
        }

        public static void switchMenuForDemo() {
			Menu menu = PlayerMenus.GetMenuWithName("Kuretake Markers"); // Custom 1 (Off)
        	if (null != menu)
               	menu.TurnOff(true);

            GlobalVariables.SetIntegerValue(3, 1, true); // Kuretake = 1
        }

        public static void displayKuretakeMenu(bool turnOn) {
			Menu menu = PlayerMenus.GetMenuWithName("Kuretake Markers"); // Custom 1 (Off)
    		Menu background = PlayerMenus.GetMenuWithName("PlayerMenuBackground");

            // The background texture and the marker menu are handled independently, and each is
            // skipped when its menu is missing. true pairs the marker menu with "PlayerMenusBg",
            // false with "PlayerMenusBgFlat".
            if (background != null) {
            	Texture2D backgroundTexture;
	            if (turnOn) {
	            	backgroundTexture = (Texture2D)Resources.Load("PlayerMenusBg");
	            } else {
	            	backgroundTexture = (Texture2D)Resources.Load("PlayerMenusBgFlat");
	            }
	            background.backgroundTexture = backgroundTexture;
        	}

			if (null != menu) {
                if (turnOn) {
	                menu.TurnOn();
	            } else {
	                menu.TurnOff(true);
	            }
           	}
        		
        }

        /// <summary>
        /// Being async void, the method cannot be awaited by callers. It returns to its caller at
        /// the first await, and the flashing continues over later frames.
        /// </summary>
        public static async void animateMenuIcon(String menuName) {
        	Texture2D textureMenuMove1 = null, textureMenuMove2 = null;

        	// Elements a branch does not look up stay these detached placeholder objects. For
        	// Notes and Map, the loop's writes to elements 3 and 4 therefore change nothing on
        	// screen.
        	MenuElement menuElement1 = new MenuElement(), menuElement2 = new MenuElement(), menuElement3 = new MenuElement(), menuElement4 = new MenuElement();
        	if (menuName == "Notes Icon") {
        		textureMenuMove1 = (Texture2D)Resources.Load("Notes/NotesMove1");
        		textureMenuMove2 = (Texture2D)Resources.Load("Notes/NotesMove2");

	        	menuElement1 = PlayerMenus.GetElementWithName(menuName, "Notes");
	        	menuElement2 = PlayerMenus.GetElementWithName(menuName, "Notes Off");
	        } else if (menuName == "Intercom Icon") {
	        	textureMenuMove1 = (Texture2D)Resources.Load("Intercom/IntercomMove1");
	        	textureMenuMove2 = (Texture2D)Resources.Load("Intercom/IntercomMove2");

	        	menuElement1 = PlayerMenus.GetElementWithName(menuName, "Eye");
	        	menuElement2 = PlayerMenus.GetElementWithName(menuName, "Eye Disconnected");
	        	menuElement3 = PlayerMenus.GetElementWithName(menuName, "Eye Off");
	        	menuElement4 = PlayerMenus.GetElementWithName(menuName, "Eye Virtual");
	        } else if (menuName == "Map Icon") {
	        	textureMenuMove1 = (Texture2D)Resources.Load("Map/MapMove1");
        		textureMenuMove2 = (Texture2D)Resources.Load("Map/MapMove2");

	        	menuElement1 = PlayerMenus.GetElementWithName(menuName, "Map");
	        	menuElement2 = PlayerMenus.GetElementWithName(menuName, "Map Off");
	        }

        	// Six cycles of Move1 then Move2, each frame held 100 ms, flash the icon for about 1.2
        	// seconds. Background and highlight are both set, so the flash shows whether or not
        	// the pointer is over the icon.
        	for (int i = 0; i < 6; i++) {
	        	if (menuElement1 != null) {
		            menuElement1.highlightTexture = menuElement1.backgroundTexture = textureMenuMove1;
				}
	        	if (menuElement2 != null) {
		             menuElement2.highlightTexture = menuElement2.backgroundTexture = textureMenuMove1;
				}
	        	if (menuElement3 != null) {
		             menuElement3.highlightTexture = menuElement3.backgroundTexture = textureMenuMove1;
				}
	        	if (menuElement4 != null) {
		             menuElement4.highlightTexture = menuElement4.backgroundTexture = textureMenuMove1;
				}

	            await Task.Delay(100);

	        	if (menuElement1 != null) {
					menuElement1.highlightTexture = menuElement1.backgroundTexture = textureMenuMove2;
				}
				if (menuElement2 != null) {
					menuElement2.highlightTexture = menuElement2.backgroundTexture = textureMenuMove2;
				}
				if (menuElement3 != null) {
					menuElement3.highlightTexture = menuElement3.backgroundTexture = textureMenuMove2;
				}
				if (menuElement4 != null) {
					menuElement4.highlightTexture = menuElement4.backgroundTexture = textureMenuMove2;
				}

				await Task.Delay(100);
        	}

			// Fixed textures are restored afterwards: the on image as highlight, and the off or
			// disconnected image as background. This happens regardless of what the elements
			// showed before the animation.
			if (menuName == "Notes Icon") {
				menuElement1.highlightTexture = (Texture2D)Resources.Load("Notes/NotesOn");
	        	menuElement1.backgroundTexture = (Texture2D)Resources.Load("Notes/NotesOff");

	        	menuElement2.highlightTexture = (Texture2D)Resources.Load("Notes/NotesDisconnected");
	        	menuElement2.backgroundTexture = (Texture2D)Resources.Load("Notes/NotesDisconnected");
	        } else if (menuName == "Intercom Icon") {
		        menuElement1.highlightTexture = (Texture2D)Resources.Load("Intercom/IntercomOn");
		        menuElement1.backgroundTexture = (Texture2D)Resources.Load("Intercom/IntercomOff");

		        menuElement2.highlightTexture = (Texture2D)Resources.Load("Intercom/IntercomDisconnected");
		 	    menuElement2.backgroundTexture = (Texture2D)Resources.Load("Intercom/IntercomOff");

		        menuElement3.highlightTexture = (Texture2D)Resources.Load("Intercom/IntercomDisconnected");
		        menuElement3.backgroundTexture = (Texture2D)Resources.Load("Intercom/IntercomDisconnected");

		        menuElement4.highlightTexture = (Texture2D)Resources.Load("Intercom/IntercomOn");
		        menuElement4.backgroundTexture = (Texture2D)Resources.Load("Intercom/IntercomOff");
			} else if (menuName == "Map Icon") {	        
                menuElement1.highlightTexture = (Texture2D)Resources.Load("Map/MapOn");
	        	menuElement1.backgroundTexture = (Texture2D)Resources.Load("Map/MapOff");

	        	menuElement2.highlightTexture = (Texture2D)Resources.Load("Map/MapDisconnected");
	        	menuElement2.backgroundTexture = (Texture2D)Resources.Load("Map/MapDisconnected");
	        }
        }
    }

}
