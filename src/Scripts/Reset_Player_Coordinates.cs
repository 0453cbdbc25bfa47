/*
 * Moves this object back to Origin once it strays 1000 units or more, but only while the asteroid,
 * seal and penguin counters all report none, and then empties the list of asteroids that missiles
 * were fired at.
 */
using UnityEngine;
using System;

[Serializable]
public class Reset_Player_Coordinates : MonoBehaviour
{
	public Vector3 Origin = new Vector3(0,0,0);
	
	[NonSerialized]
	public static float Coordinate_Reset_Distance;
	
	public virtual void FixedUpdate ()
	{
	 	Reset_Player_Coordinates_Function();
	}
	
	

	public virtual void Reset_Player_Coordinates_Function ()
	{
		Coordinate_Reset_Distance = Vector3.Distance(Origin,transform.position);
		
		
		
		if( Coordinate_Reset_Distance >= 1000 && Spawn_Asteroid.Asteroid_Counter <= 0 && Spawn_Prey.Space_Seal_Counter <= 0 && Spawn_Prey.Space_Penguin_Counter <= 0 )
		{
		 	transform.position = Origin;
			Player_Projectile_Point.Destroyed_Asteroid_Index.Clear();
		}
		
		
	}
	
	
}
