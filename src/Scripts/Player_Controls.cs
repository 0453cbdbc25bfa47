/*
 * Moves the player forward every frame at a base speed plus an acceleration that builds while prey
 * is targeted, and turns it toward the prey or the free aim point from Player_Camera. The speed is
 * stored in a static that missiles add to their own.
 */
using UnityEngine;
using System;

[Serializable]
public class Player_Controls : MonoBehaviour
{
	public int Rotation_Smoothing = 2;
	public float Velocity = 20;
	public float Acceleration;
	public float Acceleration_Rate = 10;
	public float Deceleration_Rate = 20;
	public Quaternion Rotation;
	public Quaternion Target_Rotation;
	
	[NonSerialized]
	public static float Player_Velocity;

	
	public virtual void Awake ()
	{
	 	 Reset_Static_Variables_Function();
	}
	
	
	public virtual void Update ()
	{
	 	 Velocity_Function();
	 	 Controls_Function();
	}
	
	
	
	public virtual void Reset_Static_Variables_Function ()
	{
		Player_Velocity = 0;
	}
	
	
	public virtual void Velocity_Function ()
	{
		if( !Player_Statistics.Player_Turbo_Mode )
		{
			Acceleration_Rate = 10;
		}
		
		
		if( Player_Statistics.Player_Turbo_Mode )
		{
			Acceleration_Rate = 20;
		}
		
		
		// Uses the previous frame's acceleration, because Controls_Function updates it after this
		// call.
		Player_Velocity = Velocity+Acceleration;
		
		transform.Translate(new Vector3(0,0,Player_Velocity)*Time.deltaTime);
	}
	
	
	
	public virtual void Controls_Function ()
	{
		// Higher smoothing while chasing makes the turn toward prey quicker.
		if( !Player_Camera.Prey_Detected )
		{
			Rotation_Smoothing = 2;
		}
		
		
		if( Player_Camera.Prey_Detected )
		{
			Rotation_Smoothing = 8;
		}
		
		
		
		// Free steering is suspended during the intro and after game over; chasing prey is not
		// gated on the intro.
		if( !Player_Camera.Prey_Detected && Player_Camera.Current_Prey == null && !Game_State.Game_Over && !Game_State.Intro )
		{
		
		Rotation = Quaternion.LookRotation(Player_Camera.Target_Point_Coordinates - transform.position);
		transform.rotation = Quaternion.Slerp(transform.rotation,Rotation,Time.deltaTime*Rotation_Smoothing);
		}
		
		
		if( Player_Camera.Prey_Detected && Player_Camera.Current_Prey != null && !Game_State.Game_Over )
		{
			// Grows 10 per second, or 20 in turbo, so two seconds of chase lifts speed from 20 to
			// 40; losing prey bleeds it at 20 per second, back to 0 in one second.
			Acceleration = Acceleration+Acceleration_Rate*Time.deltaTime;
			
		Target_Rotation = Quaternion.LookRotation(Player_Camera.Current_Prey.position - transform.position);
		transform.rotation = Quaternion.Slerp(transform.rotation,Target_Rotation,Time.deltaTime*Rotation_Smoothing);
		}
		
		
		if( !Player_Camera.Prey_Detected && Acceleration > 0 )
		{
			Acceleration = Acceleration-Deceleration_Rate*Time.deltaTime;
		}
		
		
		
		// Floors at zero, since the last decay step can overshoot below it.
		if( Acceleration <= 0 )
		{
		  	Acceleration = 0;
		}
		
		
		
	}

	
}
