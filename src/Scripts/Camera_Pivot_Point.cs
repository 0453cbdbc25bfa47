/*
 * Rotates this pivot back to zero yaw during the intro and holds it there afterwards, reading the
 * shared Game_State flags each frame.
 */
using UnityEngine;
using System;

[Serializable]
public class Camera_Pivot_Point : MonoBehaviour
{
	
	public virtual void Update ()
	{
	 	Camera_Intro_Rotation_Function();
	}
	
	
	public virtual void Camera_Intro_Rotation_Function ()
	{
		if( Game_State.Intro )
		{
		// At 36 degrees per second, a 90 degree start reaches zero in about 2.5 seconds; pausing
		// freezes the turn.
		if( transform.localEulerAngles.y > 0 && !Game_State.Paused )
		{
		 	Vector3 Angles = transform.localEulerAngles;
		 	Angles.y = Angles.y-36f*Time.deltaTime;
		 	transform.localEulerAngles = Angles;
		}
		
		
		}
		
		
		if( !Game_State.Intro )
		{
		  	Vector3 Reset_Angles = transform.localEulerAngles;
		  	Reset_Angles.y = 0;
		  	transform.localEulerAngles = Reset_Angles;
		}
		
		
	}
	
	
}
