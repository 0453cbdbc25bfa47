/*
 * Jitters this pivot's tilt every frame by setting its local x and y Euler angles to new random
 * whole degrees, while z is kept.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Asteroid_Spawn_Point_Pivot : MonoBehaviour
{
	
	public int Range_Max_X;
	public int Range_Min_X;
	public int Range_Max_Y;
	public int Range_Min_Y;
	
	public Asteroid_Spawn_Point_Pivot ()
	{
		// Integer Range excludes the max, so -5 and 4 give angles from -5 to 3 degrees.
		Range_Max_X = 4;
		Range_Min_X = - 5;
		Range_Max_Y = 4;
		Range_Min_Y = - 5;
	}
	
	//Update is called once per frame
	public virtual void  Update ()
	{
		Rotate_Function ();
	}
	
	public virtual void  Rotate_Function ()
	{
		Vector3 Euler_Angles = transform.localEulerAngles;
		Euler_Angles.x = UnityEngine.Random.Range (Range_Min_X, Range_Max_X);
		Euler_Angles.y = UnityEngine.Random.Range (Range_Min_Y, Range_Max_Y);
		transform.localEulerAngles = Euler_Angles;
	}
}
