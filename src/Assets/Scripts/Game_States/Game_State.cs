/*
 * Holds global game flags in statics and updates them each frame: Escape toggles pause, untouched
 * input can auto-pause, and a countdown ends the intro. Pause takes effect by setting
 * Time.timeScale to 0.
 */
using UnityEngine;

public class Game_State : MonoBehaviour
{
	[System.NonSerialized] public static Game_State Game_State_Instance;
	[System.NonSerialized] public static float Intro_Timer = 1f;
	[System.NonSerialized] public static float Auto_Pause_Delay = 0;
	[System.NonSerialized] public static bool Intro = true;
	[System.NonSerialized] public static bool Quit = false;
	[System.NonSerialized] public static bool Paused = false;
	[System.NonSerialized] public static bool Game_Over = false;

	void Awake()
	{
		Construct_Game_State_Function();
		// This runs even on a duplicate about to be destroyed, so reloading a scene with this
		// object restores every flag to its starting value.
		Reset_Static_Variables_Function();
	}

	void Update()
	{
		Pause_Function();
		Auto_Pause_Function();
		Intro_Timer_Function();
	}

	public void Construct_Game_State_Function()
	{
		if(Game_State_Instance == null)
		{
			DontDestroyOnLoad(gameObject);
			Game_State_Instance = this;
		}
		else if(Game_State_Instance != this) Destroy(gameObject);
	}

	public void Reset_Static_Variables_Function()
	{
		Quit = false;
		Intro = true;
		Paused = false;
		Game_Over = false;
		Intro_Timer = 1f;
		Auto_Pause_Delay = 0;
	}

	public void Pause_Function()
	{
		if(!Paused
		&& Input.GetKeyUp(KeyCode.Escape)
		&& !Game_Over) Paused = true;
		else if(Paused
		&& Input.GetKeyUp(KeyCode.Escape)
		&& !Game_Over)
		{
			Paused = false;
			Auto_Pause_Delay = 0;
		}

		if(!Paused) Time.timeScale = 1;
		if(Paused) Time.timeScale = 0;
	}

	public void Auto_Pause_Function()
	{
		if(Application.loadedLevelName == "Game"
		&& Settings.Auto_Pause == 1
		&& !Game_Over
		&& !Paused
		&& !Intro)
		{
			if(Input.touchCount >= 1) Auto_Pause_Delay = 0;
			// This grows by a fixed 0.04 per frame, not per second, so about 25 untouched frames
			// trigger the pause, roughly 0.4 s at 60 fps.
			if(Input.touchCount == 0) Auto_Pause_Delay += 0.04f;
			if(Auto_Pause_Delay >= 1f)
			{
				Paused = true;
				Auto_Pause_Delay = 1f;
			}
		}
	}
	
	public void Intro_Timer_Function()
	{
		if(Intro && Intro_Timer > 0
		&& !Paused) Intro_Timer -= (0.2f) * Time.deltaTime;
		if(Intro_Timer <= 0)
		{ 
			Intro = false;
			Intro_Timer = 0;
		}
	}
}
