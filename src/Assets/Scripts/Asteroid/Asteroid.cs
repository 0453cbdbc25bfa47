/*
 * Moves a randomly sized asteroid forward each frame and removes it on any trigger contact. On
 * contact it lowers the shared asteroid counter, drops itself from the projectile point's list and
 * charges the player energy if the other object is tagged "Player". It then spawns a debris prefab
 * with its own pose and scale, whose Awake raises the counter again, and destroys itself.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Asteroid : MonoBehaviour
{
	
	public int Scale;
	public int Velocity;
	public int Scale_Max;
	public int Damage_Value;
	
	public Asteroid ()
	{
		Velocity = 40;
		Damage_Value = 4000;
	}
	
	//Awake is always called before any Start functions
	public virtual void  Awake ()
	{
		Scale_Function ();
	}
	
	//Update is called once per frame
	public virtual void  Update ()
	{
		Velocity_Function ();
	}
	
	public virtual void  Scale_Function ()
	{
		Scale_Max = (Player_Statistics.Player_Level + 4);
		// Integer Range excludes the max, so at player level 1 Scale_Max is 5 and the scale is 1
		// to 4.
		Scale = UnityEngine.Random.Range (1, Scale_Max);
		Vector3 Local_Scale = transform.localScale;
		Local_Scale.x = Scale;
		Local_Scale.y = Scale;
		Local_Scale.z = Scale;
		transform.localScale = Local_Scale;
	}
	
	public virtual void  Velocity_Function ()
	{
		transform.Translate (new Vector3 (0, 0, Velocity) * Time.deltaTime);
	}
	
	public virtual void  OnTriggerEnter (Collider Collision_Object)
	{
		// This runs for every trigger contact, not only contact with the player.
		Spawn_Asteroid.Asteroid_Counter--;
		Player_Projectile_Point.Destroyed_Asteroid_Index.Remove (transform);
		if (Collision_Object.gameObject.tag == "Player") {
			// Damage grows with level: at level 2 the default 4000 removes 8000 energy.
			Player_Statistics.Player_Energy -= Damage_Value * Player_Statistics.Player_Level;
		}
		GameObject Fragment = (GameObject) Resources.Load ("Asteroid_PreFabs/Asteroid_Debris");
		Transform Object = ((GameObject)Instantiate (Fragment, transform.position, transform.rotation)).transform;
		Object.localScale = new Vector3 (Scale, Scale, Scale);
		Destroy (gameObject);
	}
}
