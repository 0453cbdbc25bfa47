/*
 * Sets this pivot to a random whole-degree roll each frame; integer Range excludes 360, so values
 * run from 0 to 359.
 */
using UnityEngine;
using System;

[Serializable]
public class Prey_Spawn_Point_Pivot : MonoBehaviour
{

	public virtual void Update ()
	{
	 	 Rotate_Pivot_Point_Function();
	}
	
	
	public virtual void Rotate_Pivot_Point_Function ()
	{
		int Rotation = UnityEngine.Random.Range(0,360);
		Vector3 Angles = transform.localEulerAngles;
		Angles.z = Rotation;
		transform.localEulerAngles = Angles;
	}
	
	
}
