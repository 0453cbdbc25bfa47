using UnityEngine;
using System.Collections;

public class Spawn_Prey : MonoBehaviour
{
	public int Spawn_Rate = 1;
	public int Spawn_Cycle_Number = 0;
	public bool Spawn = false;

	[System.NonSerialized] public static int Space_Seal_Counter;
	[System.NonSerialized] public static int Space_Penguin_Counter;

	void Awake()
	{
		Reset_Static_Variables_Function();
	}

	void Update()
	{
		// A coroutine starts every frame, but the Spawn flag makes all but one return at once,
		// giving one prey per Spawn_Rate seconds.
		StartCoroutine(Spawn_Function());
		Constrain_Counters_Function();
	}

	public void Reset_Static_Variables_Function()
	{
		Space_Seal_Counter = 0;
		Space_Penguin_Counter = 0;
	}

	public IEnumerator Spawn_Function()
	{
		if(!Spawn
		&& !Game_State.Game_Over
		&& !Game_State.Intro)
		{
			//START SPAWN TIMER
			Spawn = true;
			// Cycles 1–19 spawn a seal and cycle 20 a penguin. Constrain_Counters_Function then
			// sets the cycle back to 0 in the same frame.
			Spawn_Cycle_Number++;

			//***** This will constrain the way the spawn roulette works!!! *****

			if(Spawn_Cycle_Number != 20)//***************** Comment to remove turbo seal ***************************
			{
				//INCREMENT SPACE SEAL COUNTER
				Space_Seal_Counter++;

				//SPAWN SPACE_SEAL PREFAB
				GameObject Load_Space_Seal_Object = (GameObject)Resources.Load("Prey_PreFabs/Space_Seal");
				Instantiate(Load_Space_Seal_Object, transform.position, transform.rotation);
			}

			if(Spawn_Cycle_Number == 20)//*********** You can make this a "Turbo Seal" **********
			{
				//INCREMENT SPACE PENGUIN COUNTER
				Space_Penguin_Counter++;

				//SPAWN SPACE PENGUIN PREFAB
				Audio_Controller.Audio_Controller_Instance.Penguin_Quack_Sound_Function();
				GameObject Load_Space_Penguin_Object = (GameObject)Resources.Load("Prey_PreFabs/Space_Penguin");
				Instantiate(Load_Space_Penguin_Object, transform.position, transform.rotation);
			}
			// WaitForSeconds uses scaled time, so spawning stops while paused (timeScale 0).
			yield return new WaitForSeconds(Spawn_Rate);
			//END SPAWN TIMER
			Spawn = false;
		}
	}

	public void Constrain_Counters_Function()
	{
		//CONSTRAIN CYCLE ROLL OVER
		if(Spawn_Cycle_Number == 20) Spawn_Cycle_Number = 0;
		//CONSTRAIN COUNTERS FROM < 0
		if(Space_Seal_Counter < 0) Space_Seal_Counter = 0;
		// Culling can decrement after a reset, so both counters are clamped at zero.
		if(Space_Penguin_Counter < 0) Space_Penguin_Counter = 0;
	}
}
