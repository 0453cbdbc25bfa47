/*
 * On Awake, creates the player from the Player prefab at this object's position and rotation.
 */
using UnityEngine;
using System;

[Serializable]
public class Spawn_Player : MonoBehaviour
{

	public virtual void Awake ()
	{
	 	 Spawn_Function();
	}
	
	
	public virtual void Spawn_Function ()
	{
		UnityEngine.Object Shark = Resources.Load("Player_PreFabs/Player");
		Instantiate(Shark,transform.position,transform.rotation);
	}
	
	
}
