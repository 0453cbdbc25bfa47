/*
 * Sets the shark swim clip's playback speed each frame from the camera's prey flag and turbo mode:
 * 1 when no prey is targeted, 2 when chasing, 4 when chasing in turbo.
 */
using UnityEngine;
using System;

[Serializable]
public class Player_Animation : MonoBehaviour
{
	
	public virtual void Update ()
	{
	 	 Animation_Speed_Function();
	}
	
	
	
	public virtual void Animation_Speed_Function ()
	{
		// The three conditions exclude each other and cover every case, so exactly one speed is
		// set per frame.
		if( !Player_Camera.Prey_Detected )
		{
		 	animation["Space_Shark_Armature|Shark_Swim"].speed = 1;
		}
		
		
		
		
		if( Player_Camera.Prey_Detected && !Player_Statistics.Player_Turbo_Mode )
		{
		 	animation["Space_Shark_Armature|Shark_Swim"].speed = 2;
		}
		
		
		if( Player_Camera.Prey_Detected && Player_Statistics.Player_Turbo_Mode )
		{
		 	animation["Space_Shark_Armature|Shark_Swim"].speed = 4;
		}
		
		
		
	}
	
	
}
