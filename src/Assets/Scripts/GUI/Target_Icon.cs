/*
 * Draws the aiming icon at the camera's cursor point. Awake makes the square icon 1/16 of the
 * screen width and stores half of it as the centering offset. Each Update sets icon and cursor
 * visibility from the scene and game state and colors the icon. The icon is red when prey is
 * detected, or when an asteroid is detected in turbo mode. Finally it places the icon over
 * Player_Camera.Cursor_X and Cursor_Y.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Target_Icon : MonoBehaviour
{
	
	public int Target_Icon_Offset;
	
	//Awake is always called before any Start functions
	public virtual void  Awake ()
	{
		Target_Icon_Size_Function ();
	}
	
	//Update is called once per frame
	public virtual void  Update ()
	{
		Toggle_Icon_Function ();
		Toggle_Cursor_Function ();
		Target_Icon_Color_Function ();
		Target_Icon_Position_Function ();
	}
	
	public virtual void  Target_Icon_Size_Function ()
	{
		Rect Inset = guiTexture.pixelInset;
		// On a 1920-wide screen the icon is 120 pixels square and the offset is 60.
		Inset.width = Screen.width * 0.0625f;
		Inset.height = Inset.width;
		guiTexture.pixelInset = Inset;
		Target_Icon_Offset = (int) (guiTexture.pixelInset.width * 0.5f);
	}
	
	public virtual void  Toggle_Icon_Function ()
	{
		if (Application.loadedLevelName == "Game" && !Game_State.Paused && !Game_State.Game_Over) {
			guiTexture.enabled = true;
		} else {
			guiTexture.enabled = false;
		}
	}
	
	public virtual void  Toggle_Cursor_Function ()
	{
		// The system cursor is hidden during play and on the splash screen, and shown in menus,
		// when paused and at game over.
		if ((Application.loadedLevelName == "Game" && !Game_State.Paused && !Game_State.Game_Over) || Splash_Screen_Timer.Splash_Screen) {
			Screen.showCursor = false;
		} else {
			Screen.showCursor = true;
		}
	}
	
	public virtual void  Target_Icon_Color_Function ()
	{
		if (Player_Camera.Prey_Detected || (Player_Camera.Asteroid_Detected && Player_Statistics.Player_Turbo_Mode)) {
			guiTexture.color = Color.red;
		} else {
			guiTexture.color = Color.white;
		}
	}
	
	public virtual void  Target_Icon_Position_Function ()
	{
		Rect Inset = guiTexture.pixelInset;
		// The inset is placed from its corner, so subtracting half the width centers the icon on
		// the cursor.
		Inset.x = Player_Camera.Cursor_X - Target_Icon_Offset;
		Inset.y = Player_Camera.Cursor_Y - Target_Icon_Offset;
		guiTexture.pixelInset = Inset;
	}
}
