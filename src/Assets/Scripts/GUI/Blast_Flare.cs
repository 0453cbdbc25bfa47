/*
 * Plays an explosion flare. Awake turns it toward the player's coordinates and plays the explosion
 * sound. After that, each frame grows it and fades its material alpha.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Blast_Flare : MonoBehaviour
{
	
	public float Scale;
	public float Scale_Factor;
	public float Alpha_Fade_Factor;
	
	public Blast_Flare ()
	{
		Scale = 1.0f;
		Scale_Factor = 100.0f;
		Alpha_Fade_Factor = 2.0f;
	}
	
	//Awake is always called before any Start functions
	public virtual void  Awake ()
	{
		Point_to_Player_Function ();
		Play_Explosion_Sound_Function ();
	}
	
	//Update is called once per frame
	public virtual void  Update ()
	{
		Scale_Function ();
		Fade_Alpha_Function ();
	}
	
	public virtual void  Point_to_Player_Function ()
	{
		transform.LookAt (Player_Statistics.Player_Coordinates);
	}
	
	public virtual void  Play_Explosion_Sound_Function ()
	{
		Audio_Controller.Audio_Controller_Instance.Play_Explosion_Sound_Function ();
	}
	
	public virtual void  Scale_Function ()
	{
		Scale += Scale_Factor;
		// Scale grows by 100 per frame before being multiplied by deltaTime. After 10 frames Scale
		// is 1001, which at 0.02 s per frame gives a local scale near 20.
		transform.localScale = new Vector3 (Scale, Scale, Scale) * Time.deltaTime;
	}
	
	public virtual void  Fade_Alpha_Function ()
	{
		Color Fade_Color = renderer.material.color;
		// At 2 per second a fully opaque flare reaches zero alpha after half a second.
		Fade_Color.a = renderer.material.color.a - (Alpha_Fade_Factor * Time.deltaTime);
		renderer.material.color = Fade_Color;
	}
}
