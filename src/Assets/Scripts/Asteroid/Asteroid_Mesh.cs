/*
 * Tumbles the asteroid mesh at a fixed random rate. Awake picks one integer angular velocity per
 * axis, and each Update rotates by that vector times the frame time, which makes the values
 * degrees per second.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Asteroid_Mesh : MonoBehaviour
{
	
	public int Angular_Velocity_X;
	public int Angular_Velocity_Y;
	public int Angular_Velocity_Z;
	public int Angular_Velocity_Max;
	public int Angular_Velocity_Min;
	
	public Asteroid_Mesh ()
	{
		// Integer Range excludes the max, so 201 and -200 give -200 to 200 degrees per second on
		// each axis.
		Angular_Velocity_Max = 201;
		Angular_Velocity_Min = -200;
	}
	
	//Awake is always called before any Start functions
	public virtual void  Awake ()
	{
		Set_Rotation_Function ();
	}
	
	//Update is called once per frame
	public virtual void  Update ()
	{
		Rotation_Function ();
	}
	
	public virtual void  Set_Rotation_Function ()
	{
		Angular_Velocity_X = UnityEngine.Random.Range (Angular_Velocity_Min, Angular_Velocity_Max);
		Angular_Velocity_Y = UnityEngine.Random.Range (Angular_Velocity_Min, Angular_Velocity_Max);
		Angular_Velocity_Z = UnityEngine.Random.Range (Angular_Velocity_Min, Angular_Velocity_Max);
	}
	
	public virtual void  Rotation_Function ()
	{
		transform.Rotate (new Vector3 (Angular_Velocity_X, Angular_Velocity_Y, Angular_Velocity_Z) * Time.deltaTime);
	}
}
