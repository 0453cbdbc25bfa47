/*
 * Swaps the shark's main texture between the normal and turbo textures to match Player_Turbo_Mode.
 */
using UnityEngine;
using System;

[Serializable]
public class Player_Texture_Toggle : MonoBehaviour
{
	
	public virtual void Update ()
	{
	 	Player_Texture_Toggle_Function();
	}
	
	
	public virtual void Player_Texture_Toggle_Function ()
	{
		// Compares against the loaded resource, so the material is reassigned only when the mode
		// changes, not every frame.
		if( !Player_Statistics.Player_Turbo_Mode && renderer.material.mainTexture != Resources.Load("Textures/Space_Shark_Texture") )
		{
		  	renderer.material.mainTexture = (Texture)Resources.Load("Textures/Space_Shark_Texture");
		}
		
		
		if( Player_Statistics.Player_Turbo_Mode && renderer.material.mainTexture != Resources.Load("Textures/Space_Shark_Turbo_Mode_Texture") )
		{
		  	renderer.material.mainTexture = (Texture)Resources.Load("Textures/Space_Shark_Turbo_Mode_Texture");
		}
		
		
	}
	
	
}
