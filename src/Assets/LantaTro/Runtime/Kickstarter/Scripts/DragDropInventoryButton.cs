/*
 * Pages an inventory menu while an item is dragged over a UI button. Entering the button during an
 * inventory drag starts a countdown. Each time the countdown runs out, the menu's left or right
 * shift button is clicked and the countdown restarts, so holding keeps paging. Leaving the button
 * or releasing the mouse stops it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using AC;

public class DragDropInventoryButton : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
	#region Variables

	[SerializeField] private UnityEngine.UI.Button uiButton;
	[SerializeField] private float totalHoldTime = 0.4f;

	private bool isOver;
	private float currentHold;
	private MenuButton button;

	#endregion

	#region PublicFunctions
	public void OnPointerEnter (PointerEventData eventData)
	{
		if (!isOver && uiButton != null && KickStarter.playerInput.GetDragState() == DragState.Inventory)
		{
			StartWait ();
		}
	}

	public void OnPointerExit (PointerEventData eventData)
	{
		isOver = false;
	}
	#endregion

	#region PrivateFunctions

	private void Update ()
	{
		if (isOver)
		{
			if (KickStarter.playerInput.GetMouseState () != MouseState.HeldDown)
			{
				isOver = false;
			}
			if (currentHold > 0f)
			{
				currentHold -= Time.deltaTime;
				if (currentHold <= 0f)
				{
					Menu inventoryMenu = PlayerMenus.GetMenuWithName ("Inventaire");

					MouseState mouseState = KickStarter.playerInput.GetMouseState ();
					// Mouse on the right half of the screen clicks ShiftRight, otherwise
					// ShiftLeft; e.g. x 1000 on a 1920-wide screen is past 960.
					if (KickStarter.playerInput.GetMousePosition ().x > Screen.width/ 2f)
					{
						button = (MenuButton)PlayerMenus.GetElementWithName ("Inventaire", "ShiftRight");
					}
					else
					{
						button = (MenuButton)PlayerMenus.GetElementWithName ("Inventaire", "ShiftLeft");
					}
					button.ProcessClick (inventoryMenu, 0, mouseState);
					StartWait ();
				}
			}
		}
	}

	private void StartWait ()
	{
		isOver = true;
		currentHold = totalHoldTime;
	}

	#endregion
}
