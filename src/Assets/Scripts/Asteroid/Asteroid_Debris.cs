using UnityEngine;
using System;

[System.Serializable]
public class Asteroid_Debris : MonoBehaviour
{
	
	//Awake is always called before any Start functions
	public virtual void  Awake ()
	{
		Spawn_Asteroid.Asteroid_Counter++;
		Audio_Controller.Audio_Controller_Instance.Play_Asteroid_Shatter_Sound_Function ();
	}
}
