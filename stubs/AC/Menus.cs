// Stand-in for Adventure Creator's API (AC): the menus and their elements, as the game's scripts call them.
// The host (the example or a test) adds the menus.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace AC
{
    public static class PlayerMenus
    {
        public static List<Menu> menus = new List<Menu>();

        public static Menu GetMenuWithName(string menuName)
        {
            return menus.FirstOrDefault(menu => menu.title == menuName);
        }

        public static MenuElement GetElementWithName(string menuName, string menuElementName)
        {
            return GetMenuWithName(menuName)?.elements.FirstOrDefault(element => element.title == menuElementName);
        }
    }

    public class Menu
    {
        public string title;
        public bool isLocked;
        public Texture2D backgroundTexture;
        public List<MenuElement> elements = new List<MenuElement>();
        bool isOn;

        public void TurnOn() { isOn = true; }
        public void TurnOff(bool doFade) { isOn = false; }
        public bool IsOn() { return isOn; }
    }

    public class MenuElement
    {
        public string title;
        public Font font;
        public float fontScaleFactor = 1f;
        public Color fontColor, fontHighlightColor;
        public Texture2D backgroundTexture, highlightTexture;
    }

    public class MenuButton : MenuElement
    {
        public int clicks;

        /// <summary>
        /// ProcessClick only counts clicks here; in Adventure Creator it carries out the button's
        /// click action.
        /// </summary>
        public void ProcessClick(Menu menu, int slot, MouseState mouseState) { clicks++; }
    }
}
