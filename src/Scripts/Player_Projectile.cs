/*
 * A homing missile: it takes the camera's current asteroid as its target when created, flies
 * forward at the player's speed plus its own 20, turns toward the target, and on touching an
 * asteroid spawns a flare and destroys itself.
 */
using UnityEngine;
using System;

[Serializable]
public class Player_Projectile : MonoBehaviour
{
	public int Rotation_Smoothing = 8;
	public float Velocity = 20;
	public Quaternion Rotation;
	public Transform Target;
	
	
	public virtual void Awake ()
	{
	 	 Asteroid_Lock_On_Function();
	}
	
	
	public virtual void Update ()
	{
	 	 Velocity_Function();
	 	 Trajectory_Function();
	}
	
	
	
	public virtual void Asteroid_Lock_On_Function ()
	{
		// Captured once, so later aim changes don't retarget it; with a null or destroyed target
		// the missile flies straight.
		Target = Player_Camera.Current_Asteroid;
	}
	
	
	public virtual void Velocity_Function ()
	{
		transform.Translate(new Vector3(0,0,Player_Controls.Player_Velocity+Velocity)*Time.deltaTime);
	}
	
	
	public virtual void Trajectory_Function ()
	{
		if( Target != null )
		{
		 	Rotation = Quaternion.LookRotation(Target.position - transform.position);
		 	transform.rotation = Quaternion.Slerp(transform.rotation,Rotation,Time.deltaTime*Rotation_Smoothing);
		}
		
		
	}
	
	
	public virtual void OnTriggerEnter (Collider Collision_Object)
	{
		if( Collision_Object.gameObject.tag == "Asteroid" )
		{
		 	UnityEngine.Object Flare = Resources.Load("FX_PreFabs/Blast_Flare");
		 	Instantiate(Flare,transform.position,transform.rotation);
		 	Destroy(gameObject);
		}
		
		
	}
	
	
}
