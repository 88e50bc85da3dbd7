/*
 * Static helpers that show or hide the system cursor and swap the cursor textures held by
 * KickStarter.cursorManager between a red/pink set and a normal set, each loaded by name from a
 * Resources folder.
 */
using UnityEngine;
using AC;

namespace Ralvanor
{
    public class CursorManager : MonoBehaviour
    {
        Texture pointerIconTexture;
        Texture useIconTexture;

        /// <summary>
        /// Locked pins the cursor to the centre of the window; Confined in showCursor lets it move
        /// but keeps it inside the window.
        /// </summary>
        public static void hideCursor()
        {
            Cursor.lockState = CursorLockMode.Locked;
            Cursor.visible = false;
        }

        public static void showCursor()
        {
            Cursor.lockState = CursorLockMode.Confined;
            Cursor.visible = true;
        }

        /// <summary>
        /// Only the cursor icon with id 0 gets the second texture, and its cache is cleared before
        /// the texture is set. switchCursorBackToNormal does the same with the normal pair.
        /// </summary>
        public static void switchCursorToPoint() {
            Texture cursorTexture = (Texture)Resources.Load("RedPointer");
            KickStarter.cursorManager.pointerIcon.texture = cursorTexture;

            Texture cursorUseTexture = (Texture)Resources.Load("PinkPointer");
            foreach (CursorIcon icon in KickStarter.cursorManager.cursorIcons)
            {
                if (icon.id == 0)
                {
                    icon.ClearCache();
                    icon.texture = cursorUseTexture;
                }
            }

        }

        public static void switchCursorBackToNormal()
        {
            Texture cursorTexture = (Texture)Resources.Load("NormalPointer");
            KickStarter.cursorManager.pointerIcon.texture = cursorTexture;

            Texture cursorUseTexture = (Texture)Resources.Load("NormalUsePointer");
            foreach (CursorIcon icon in KickStarter.cursorManager.cursorIcons)
            {
                if (icon.id == 0)
                {
                    icon.ClearCache();
                    icon.texture = cursorUseTexture;
                }
            }
        }

    }
}
