/*
 * Turns this pivot toward the chased prey or the free aim point from Player_Camera, under the same
 * conditions as Player_Controls but with softer smoothing, 4 free and 6 chasing, and no speed
 * change.
 */
using UnityEngine;
using System;

[Serializable]
public class Shark_Rotation_Pivot : MonoBehaviour
{
	public int Rotation_Smoothing = 4;
	public Quaternion Rotation;
	public Quaternion Target_Rotation;
	
	public virtual void Update ()
	{
	 	 Rotation_Function();
	}
	
	
	
	public virtual void Rotation_Function ()
	{
		if( !Player_Camera.Prey_Detected )
		{
			Rotation_Smoothing = 4;
		}
		
		
		if( Player_Camera.Prey_Detected )
		{
			Rotation_Smoothing = 6;
		}
		
		
		
		if( !Player_Camera.Prey_Detected && Player_Camera.Current_Prey == null && !Game_State.Game_Over && !Game_State.Intro )
		{
		
		Rotation = Quaternion.LookRotation(Player_Camera.Target_Point_Coordinates - transform.position);
		// Slerp covers deltaTime times smoothing of the remaining turn; at 60 frames per second
		// with 6, that is a tenth per frame.
		transform.rotation = Quaternion.Slerp(transform.rotation,Rotation,Time.deltaTime*Rotation_Smoothing);
		}
		
		
		if( Player_Camera.Prey_Detected && Player_Camera.Current_Prey != null && !Game_State.Game_Over )
		{
		Target_Rotation = Quaternion.LookRotation(Player_Camera.Current_Prey.position - transform.position);
		transform.rotation = Quaternion.Slerp(transform.rotation,Target_Rotation,Time.deltaTime*Rotation_Smoothing);
		}
		
		
	}
	
	
}
