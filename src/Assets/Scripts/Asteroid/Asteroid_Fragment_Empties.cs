using UnityEngine;
using System;

[System.Serializable]
public class Asteroid_Fragment_Empties : MonoBehaviour
{
	
	//Update is called once per frame
	public virtual void  Update ()
	{
		Velocity_Function ();
	}
	
	/// <summary>
	/// Moves the object 40 units per second along its own forward axis, whatever the frame rate.
	/// </summary>
	public virtual void  Velocity_Function ()
	{
		transform.Translate (new Vector3 (0, 0, 40) * Time.deltaTime);
	}
}
