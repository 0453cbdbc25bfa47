/*
 * Draws the immediate-mode buttons for the main menu and game scenes, and is kept across scene
 * loads as one shared instance. Awake claims the static instance or removes a duplicate, then
 * sizes and places the buttons from the current screen once. OnGUI picks which buttons to draw
 * from the loaded scene name and the static Game_State flags. Each press plays the button sound,
 * and the setting buttons change Settings, refresh their label and save. Update refreshes both
 * setting labels every frame, so changes made elsewhere show too.
 */
using UnityEngine;
using System;

[System.Serializable]
public class GUI_Buttons : MonoBehaviour
{
	
	[NonSerializedAttribute] public static GUI_Buttons GUI_Buttons_Instance;
	
	public float Button_Width;
	public float Button_Height;
	public float Button_X_Position;
	public float Button_1_Position;
	public float Button_2_Position;
	public float Button_3_Position;
	public float Button_4_Position;
	public string Auto_Pause_Text;
	public string Offset_Orientation_Text;
	
	//Awake is always called before any Start functions
	public virtual void  Awake ()
	{
		Construct_GUI_Buttons_Function ();
		Configure_GUI_Buttons_Function ();
	}
	
	//Update is called once per frame
	public virtual void  Update ()
	{
		Auto_Pause_Text_Function ();
		Offset_Orientation_Text_Function ();
	}
	
	public virtual void  Construct_GUI_Buttons_Function ()
	{
		// The first instance claims the static reference and survives scene loads. Any other
		// instance that reaches this point destroys its own game object, which leaves one set of
		// buttons.
		if (GUI_Buttons.GUI_Buttons_Instance == null) {
			DontDestroyOnLoad (gameObject);
			GUI_Buttons.GUI_Buttons_Instance = this;
		} else {
			if (GUI_Buttons.GUI_Buttons_Instance != this) {
				Destroy (gameObject);
			}
		}
	}
	
	public virtual void  Configure_GUI_Buttons_Function ()
	{
		// Buttons are 40% of the width and 10% of the height; GUI y runs down from the top, so
		// button 1 at 88% is the lowest and button 4 at 52% the highest. On 1920x1080 a button is
		// 768x108 and x is 960 - 384 = 576, which centers it. The values are not recomputed after
		// Awake.
		Button_Width = Screen.width * 0.4f;
		Button_Height = Screen.height * 0.1f;
		Button_1_Position = Screen.height * 0.88f;
		Button_2_Position = Screen.height * 0.76f;
		Button_3_Position = Screen.height * 0.64f;
		Button_4_Position = Screen.height * 0.52f;
		Button_X_Position = (Screen.width * 0.5f) - (Button_Width * 0.5f);
	}
	
	public virtual void  OnGUI ()
	{
		GUIStyle ButtonStyle = new GUIStyle ("button");
		// The font is 60% of the button height, for example 64 for a 108-pixel button.
		ButtonStyle.fontSize = (int) (Button_Height * 0.6f);
		// The main menu buttons stay hidden while the splash screen flag is set.
		if (Application.loadedLevelName == "Main_Menu" && !Splash_Screen_Timer.Splash_Screen) {
			if (GUI.Button (new Rect (Button_X_Position, Button_3_Position, Button_Width, Button_Height), "Play", ButtonStyle)) {
				Audio_Controller.Audio_Controller_Instance.Play_Button_Sound_Function ();
				Application.LoadLevel ("Game");
			}
			if (GUI.Button (new Rect (Button_X_Position, Button_2_Position, Button_Width, Button_Height), "Buy Ad Free Version", ButtonStyle)) {
				Audio_Controller.Audio_Controller_Instance.Play_Button_Sound_Function ();
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.MiraLia.Space_Shark");
			}
			if (GUI.Button (new Rect (Button_X_Position, Button_1_Position, Button_Width, Button_Height), "Quit", ButtonStyle)) {
				Audio_Controller.Audio_Controller_Instance.Play_Button_Sound_Function ();
				Application.Quit ();
			}
		}
		if (Application.loadedLevelName == "Game") {
			// The game over panel gives way to the quit confirmation once Quit is set.
			if (Game_State.Game_Over && !Game_State.Quit) {
				if (GUI.Button (new Rect (Button_X_Position, Button_2_Position, Button_Width, Button_Height), "Save and Retry", ButtonStyle)) {
					Audio_Controller.Audio_Controller_Instance.Play_Button_Sound_Function ();
					Save_Load_Statistics.Save_Load_Statistics_Instance.Save_Statistics_Function ();
					Application.LoadLevel ("Game");
				}
				if (GUI.Button (new Rect (Button_X_Position, Button_1_Position, Button_Width, Button_Height), "Save and Quit", ButtonStyle)) {
					// This press only raises Quit, which moves OnGUI to the Yes/No confirmation
					// branch. The statistics are saved only when Yes is pressed.
					Game_State.Quit = true;
					Audio_Controller.Audio_Controller_Instance.Play_Button_Sound_Function ();
				}
			}
			// The pause panel shows only while the game is paused and neither quitting nor over.
			if (Game_State.Paused && !Game_State.Quit && !Game_State.Game_Over) {
				if (GUI.Button (new Rect (Button_X_Position, Button_4_Position, Button_Width, Button_Height), "Auto Pause: " + Auto_Pause_Text, ButtonStyle)) {
					// The value is raised here and then handed to Settings to cycle. The label is
					// refreshed at once rather than waiting for Update, and then the choice is
					// saved.
					Settings.Auto_Pause++;
					Settings.Settings_Instance.Cycle_Auto_Pause_Function ();
					Auto_Pause_Text_Function ();
					Settings.Settings_Instance.Save_Settings_Function ();
					Audio_Controller.Audio_Controller_Instance.Play_Button_Sound_Function ();
				}
				if (GUI.Button (new Rect (Button_X_Position, Button_3_Position, Button_Width, Button_Height), Offset_Orientation_Text, ButtonStyle)) {
					Settings.Target_Offset_Orientation++;
					Settings.Settings_Instance.Cycle_Target_Offset_Orientation_Function ();
					Offset_Orientation_Text_Function ();
					Settings.Settings_Instance.Save_Settings_Function ();
					Audio_Controller.Audio_Controller_Instance.Play_Button_Sound_Function ();
				}
				if (GUI.Button (new Rect (Button_X_Position, Button_2_Position, Button_Width, Button_Height), "Resume", ButtonStyle)) {
					// Resuming clears the pause and also zeroes Auto_Pause_Delay.
					Game_State.Paused = false;
					Game_State.Auto_Pause_Delay = 0;
					Audio_Controller.Audio_Controller_Instance.Play_Button_Sound_Function ();
				}
				if (GUI.Button (new Rect (Button_X_Position, Button_1_Position, Button_Width, Button_Height), "Save and Quit", ButtonStyle)) {
					Game_State.Quit = true;
					Audio_Controller.Audio_Controller_Instance.Play_Button_Sound_Function ();
				}
			}
			// On Yes, the confirmation clears the pause, saves the statistics and loads the main
			// menu. On No it only clears Quit, so the panel that was open before shows again.
			if (Game_State.Quit) {
				if (GUI.Button (new Rect (Button_X_Position, Button_2_Position, Button_Width, Button_Height), "Yes", ButtonStyle)) {
					Game_State.Paused = false;
					Game_State.Auto_Pause_Delay = 0;
					Audio_Controller.Audio_Controller_Instance.Play_Button_Sound_Function ();
					Save_Load_Statistics.Save_Load_Statistics_Instance.Save_Statistics_Function ();
					Application.LoadLevel ("Main_Menu");
				}
				if (GUI.Button (new Rect (Button_X_Position, Button_1_Position, Button_Width, Button_Height), "No", ButtonStyle)) {
					Game_State.Quit = false;
					Audio_Controller.Audio_Controller_Instance.Play_Button_Sound_Function ();
				}
			}
		}
	}
	
	/// <summary>
	/// Only 1 and 0 change the text; any other value leaves the previous label.
	/// </summary>
	public virtual void  Auto_Pause_Text_Function ()
	{
		if (Settings.Auto_Pause == 1) {
			Auto_Pause_Text = "On";
		}
		if (Settings.Auto_Pause == 0) {
			Auto_Pause_Text = "Off";
		}
	}
	
	/// <summary>
	/// Values 1, 2 and 3 map to right handed, centered and left handed; any other value leaves the
	/// previous label.
	/// </summary>
	public virtual void  Offset_Orientation_Text_Function ()
	{
		if (Settings.Target_Offset_Orientation == 1) {
			Offset_Orientation_Text = "Right Handed";
		}
		if (Settings.Target_Offset_Orientation == 2) {
			Offset_Orientation_Text = "Centered";
		}
		if (Settings.Target_Offset_Orientation == 3) {
			Offset_Orientation_Text = "Left Handed";
		}
	}
}
