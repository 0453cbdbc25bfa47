/*
 * Grows this trigger with the player's distance; when the player enters before game over, it
 * counts the penguin eaten, refills turbo, adds energy scaled by level and destroys the parent
 * object.
 */
using UnityEngine;
using System;

[Serializable]
public class Space_Penguin_Collider : MonoBehaviour
{
	public int Energy_Value = 20000;
	public float Scale_Factor = .08f;
	public float Player_Distance;
	
	
	public virtual void Update ()
	{
	 	  Scale_Function();
	}
	
	
	public virtual void Scale_Function ()
	{
		SphereCollider Collider = collider as SphereCollider;
		
		Player_Distance = Vector3.Distance(Player_Statistics.Player_Coordinates,transform.position);
		if( Player_Distance >= 1 )
		{
		 	// At 0.08 per unit, 100 units away gives a radius of 8; under 1 unit the last radius
		 	// is kept.
		 	Collider.radius = Player_Distance*Scale_Factor;
		}
		
		
	}
	
	
	
	public virtual void OnTriggerEnter (Collider Collision_Object)
	{
		if( Collision_Object.gameObject.tag == "Player" && !Game_State.Game_Over )
		{
			Spawn_Prey.Space_Penguin_Counter--;
			Lightning.Lightning_Strike = true;
		 	Player_Statistics.Player_Turbo_Meter = Player_Statistics.Player_Turbo_Meter_Max;
		 	// 20000 times the level, e.g. 40000 at level 2; Player_Statistics clamps the total to
		 	// its max on a later step.
		 	Player_Statistics.Player_Energy = Player_Statistics.Player_Energy+Energy_Value*Player_Statistics.Player_Level;
		 	Destroy(transform.parent.gameObject);
		}
		
		
	}
	
	
}
