/*
 * Moves forward at 30 units per second and steers only when a radius 4 sphere cast up to 40 units
 * ahead hits, turning away from the player and off the hit surface.
 */
using UnityEngine;
using System;

[Serializable]
public class Space_Seal : MonoBehaviour
{
	public int Velocity = 30;
	public int Ray_Radius = 4;
	public int Ray_Magnitude = 40;
	public int Deflection_Magnitude = 40;
	public Quaternion Rotation;
	public RaycastHit Hit_Point;
	public Vector3 Direction = new Vector3(0,0,0);
	
	public virtual void Update ()
	{
	 	Velocity_Function();
	 	Deflection_Function();
	}
	

	public virtual void Velocity_Function ()
	{
		transform.Translate(new Vector3(0,0,Velocity)*Time.deltaTime);
	}
		
		
	public virtual void Deflection_Function ()
	{
		Direction = (transform.position - Player_Statistics.Player_Coordinates).normalized;
		if( Physics.SphereCast(transform.position, Ray_Radius, transform.forward, out Hit_Point, Ray_Magnitude) )
		{
			if( Hit_Point.transform != transform )
			{
			  	// Skips its own collider; 40 times the normal outweighs the unit flee vector, so
			  	// avoidance leads.
			  	Direction = Direction+Hit_Point.normal*Deflection_Magnitude;
			}
			
			
			Rotation = Quaternion.LookRotation(Direction);
			// The turn rate is deltaTime alone; a missed cast keeps the current heading.
			transform.rotation = Quaternion.Slerp(transform.rotation,Rotation,Time.deltaTime);
		}
		
		
	}
	
	
}
