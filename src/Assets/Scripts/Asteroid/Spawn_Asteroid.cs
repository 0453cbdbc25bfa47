/*
 * Spawns an asteroid prefab at this transform at most once every Spawn_Rate seconds, but only
 * while the game is neither over nor in its intro. Update starts a coroutine every frame, and the
 * Spawn flag makes all but one of them end at once. Asteroid_Counter is a static count that is
 * reset in Awake and kept at zero or above.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class Spawn_Asteroid : MonoBehaviour
{
	
	public int Spawn_Rate;
	public bool Spawn;
	[NonSerializedAttribute] public static int Asteroid_Counter;
	
	public Spawn_Asteroid ()
	{
		Spawn_Rate = 2;
	}
	
	//Awake is always called before any Start functions
	public virtual void  Awake ()
	{
		// Statics outlive the scene, so the count is cleared here when the scene starts.
		Reset_Static_Variables_Function ();
	}
	
	//Update is called once per frame
	public virtual void  Update ()
	{
		StartCoroutine (Spawn_Function ());
		Constrain_Counter_Function ();
	}
	
	public virtual void  Reset_Static_Variables_Function ()
	{
		Asteroid_Counter = 0;
	}
	
	public virtual IEnumerator  Spawn_Function ()
	{
		if (!Spawn && !Game_State.Game_Over && !Game_State.Intro) {
			Spawn = true;
			Asteroid_Counter++;
			GameObject Load_Object = (GameObject) Resources.Load ("Asteroid_PreFabs/Asteroid");
			Instantiate (Load_Object, transform.position, transform.rotation);
			// Spawn stays true during this wait, so the default 2 gives one asteroid every 2
			// seconds.
			yield return new WaitForSeconds (Spawn_Rate);
			Spawn = false;
		}
	}
	
	public virtual void  Constrain_Counter_Function ()
	{
		// Asteroid decrements the counter on every trigger contact, so it can drop below zero
		// without this clamp.
		if (Asteroid_Counter < 0) {
			Asteroid_Counter = 0;
		}
	}
}
