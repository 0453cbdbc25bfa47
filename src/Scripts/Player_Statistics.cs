/*
 * Keeps the run's shared statistics in statics that the prey, camera and steering scripts read and
 * change. Each fixed step it checks for a new time record, advances the clock, derives the level,
 * drains energy by level and drains the turbo meter; energy at zero sets Game_Over. Awake restores
 * the starting values, because statics outlive a scene reload.
 */
using UnityEngine;
using System;

[Serializable]
public class Player_Statistics : MonoBehaviour
{
	public int Player_Energy_Max = 100000;
	public int Player_Energy_Depletion_Rate = 20;
	public bool New_Record_Toggle;
	
	[NonSerialized]
	public static int Player_Energy = 100000;
	[NonSerialized]
	public static int Player_Level;
	[NonSerialized]
	public static int Player_Turbo_Meter;
	[NonSerialized]
	public static int Player_Turbo_Meter_Max = 25000;
	[NonSerialized]
	public static float Player_Time;
	[NonSerialized]
	public static bool New_Record;
	
	[NonSerialized]
	public static bool Player_Turbo_Mode;
	[NonSerialized]
	public static Vector3 Player_Coordinates = new Vector3(0,0,0);
	
	public virtual void Awake ()
	{
	 	 Reset_Static_Variables_Function();
	}
	
	
	public virtual void FixedUpdate ()
	{
	 	 New_Record_Function();
	 	 Player_Time_Function();
	 	 Player_Level_Function();
		 Player_Energy_Function();
	 	 Turbo_Shark_Mode_Function();
	}
	
	
	public virtual void Update ()
	{
	 	 Player_Coordinates_Function();
	}
	
	
	
	public virtual void Reset_Static_Variables_Function ()
	{
		Player_Level = 0;
		Player_Time = 0;
		
		New_Record = false;
		Player_Energy = Player_Energy_Max;
		
		Player_Turbo_Meter = 0;
		Player_Turbo_Mode = false;
		
		New_Record_Toggle = false;
		Player_Turbo_Meter_Max = 25000;
		
		Player_Coordinates = new Vector3(0,0,0);
	}
	
	
	public virtual void New_Record_Function ()
	{
		// Fires once per run because of the toggle, and only when a saved record exists; it
		// refills energy and turbo and triggers lightning.
		if( Save_Load_Statistics.Save_Load_Statistics_Instance.Time_Record > 0 && Player_Time > Save_Load_Statistics.Save_Load_Statistics_Instance.Time_Record && !New_Record_Toggle )
		{
			New_Record = true;
			New_Record_Toggle = true;
			Lightning.Lightning_Strike = true;
			Player_Energy = Player_Energy_Max;
			Player_Turbo_Meter = Player_Turbo_Meter_Max;
		}
		
		
	}
	
	
	public virtual void Player_Time_Function ()
	{
		if( !Game_State.Paused && !Game_State.Game_Over && !Game_State.Intro )
		{
			// Adds 0.02 per fixed step, which equals seconds at a 0.02 fixed timestep.
			Player_Time = Player_Time + .02f;
		}
		
		
	}
	
	
	
	public virtual void Player_Level_Function ()
	{
		
		
		
		// One level per minute, starting at 1: 125 seconds gives level 3.
		Player_Level = (int)(Player_Time/60+1);
	}
	
	
	
	public virtual void Player_Energy_Function ()
	{
		// Prey bonuses can push energy past the max; the clamp runs here, before the drain.
		if( Player_Energy >= Player_Energy_Max )
		{
		 	Player_Energy = Player_Energy_Max;
		}
		
		
		if( !Game_State.Paused && !Game_State.Game_Over && !Game_State.Intro && Player_Energy > 0 )
		{
		 	// The drain is 20 times the level per step, so at level 1 a full 100000 lasts 5000
		 	// steps.
		 	Player_Energy = Player_Energy-Player_Energy_Depletion_Rate*Player_Level;
		}
		
		
		if( Player_Energy <= 0 )
		{
		 	Player_Energy = 0;
		 	Game_State.Game_Over = true;
		}
		
		
	}
	
	
	public virtual void Turbo_Shark_Mode_Function ()
	{
		// Any positive meter, such as the full 25000 a penguin gives, turns turbo on and drains 20
		// per step, lasting 1250 steps; while paused the mode keeps its value.
		if( !Game_State.Paused && !Game_State.Game_Over && Player_Turbo_Meter > 0 )
		{
		 	Player_Turbo_Mode = true;
		 	Player_Turbo_Meter = Player_Turbo_Meter-Player_Energy_Depletion_Rate;
		}
		
		
		if( Player_Turbo_Meter <= 0 )
		{
		 	Player_Turbo_Mode = false;
		 	Player_Turbo_Meter = 0;
		}
		
		
		if( Player_Turbo_Meter > Player_Turbo_Meter_Max )
		{
		  	Player_Turbo_Meter = Player_Turbo_Meter_Max;
		}
		
		
	}
	
	
	
	public virtual void Player_Coordinates_Function ()
	{
		Player_Coordinates = transform.position;
	}
	
	
	
}
