/*
 * Publishes this object's world position each frame in a static field so other scripts can read it
 * without a reference; Awake zeroes it first so a value left over from an earlier scene is not
 * seen.
 */
using UnityEngine;
using System;

[Serializable]
public class Cull_Sphere : MonoBehaviour
{
	
	[NonSerialized]
	public static Vector3 Cull_Sphere_Coordinates = new Vector3(0,0,0);

	
	public virtual void Awake ()
	{
	 	 Reset_Static_Variables_Function();
	}
	
	
	
	public virtual void Update ()
	{
	 	 Cull_Sphere_Coordinates_Function();
	}
	
	
	
	public virtual void Reset_Static_Variables_Function ()
	{
		Cull_Sphere_Coordinates = new Vector3(0,0,0);
	}
	
	
	public virtual void Cull_Sphere_Coordinates_Function ()
	{
		Cull_Sphere_Coordinates = transform.position;
	}
	
	
}
