/*
 * Each frame, slides the turbo bar horizontally in GUI screen coordinates according to
 * Player_Turbo_Meter.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Player_Turbo_Meter : MonoBehaviour
{
	
	public float Meter_Conversion_Factor;
	public float Meter_Position_Adjustment_Factor;
	
	public Player_Turbo_Meter ()
	{
		Meter_Conversion_Factor = 0.00001f;
		Meter_Position_Adjustment_Factor = 0.125f;
	}
	
	//Update is called once per frame
	public virtual void  Update ()
	{
		Player_Turbo_Meter_Function ();		
	}
	
	public virtual void  Player_Turbo_Meter_Function ()
	{
		Vector3 Meter_Position = guiTexture.transform.position;
		// A turbo value of 12500 gives x = 0.125 - 0.125 = 0, and 50000 gives 0.375.
		Meter_Position.x = (Player_Statistics.Player_Turbo_Meter * Meter_Conversion_Factor) - Meter_Position_Adjustment_Factor;
		guiTexture.transform.position = Meter_Position;
	}
}
