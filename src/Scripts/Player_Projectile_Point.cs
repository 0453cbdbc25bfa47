/*
 * Launches a missile from this point when turbo mode is on and the camera targets an asteroid, at
 * most one per asteroid: each asteroid fired upon is recorded in a static list, which Awake and
 * Reset_Player_Coordinates clear.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class Player_Projectile_Point : MonoBehaviour
{
	
	[NonSerialized]
	public static ArrayList Destroyed_Asteroid_Index = new ArrayList();
	
	public virtual void Awake ()
	{
	 	 Clear_Destroyed_Asteroid_Index_Function();
	}
	
	
	public virtual void Update ()
	{
	 	 Fire_Function();
	}
	
	
	
	public virtual void Clear_Destroyed_Asteroid_Index_Function ()
	{
		Destroyed_Asteroid_Index.Clear();
	}
	
	
	
	public virtual void Fire_Function ()
	{
		if( Player_Statistics.Player_Turbo_Mode && Player_Camera.Current_Asteroid != null && !Destroyed_Asteroid_Index.Contains(Player_Camera.Current_Asteroid) )
		{
			// Recorded before spawning, so later frames aiming at the same asteroid don't fire
			// again.
			Destroyed_Asteroid_Index.Add(Player_Camera.Current_Asteroid);
		 	UnityEngine.Object Missile = Resources.Load("Player_PreFabs/Missile");
		 	Instantiate(Missile,transform.position,transform.rotation);
			Audio_Controller.Audio_Controller_Instance.Play_Missile_Launch_Sound_Function();
		}
		
		
		
		
	}
	
	
}
