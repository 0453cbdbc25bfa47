/*
 * Each frame, slides the energy bar horizontally in GUI screen coordinates according to
 * Player_Energy.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Player_Energy_Meter : MonoBehaviour
{
	
	public float Meter_Conversion_Factor;
	public float Meter_Position_Adjustment_Factor;
	
	public Player_Energy_Meter ()
	{
		Meter_Conversion_Factor = 0.00001f;
		Meter_Position_Adjustment_Factor = 0.5f;
	}
	
	//Update is called once per frame
	public virtual void  Update ()
	{
		Player_Energy_Meter_Function();
	}
	
	public virtual void  Player_Energy_Meter_Function ()
	{
		Vector3 Meter_Position = guiTexture.transform.position;
		// Energy 50000 gives x = 0.5 - 0.5 = 0, and 100000 gives 0.5.
		Meter_Position.x = (Player_Statistics.Player_Energy * Meter_Conversion_Factor) - Meter_Position_Adjustment_Factor;
		guiTexture.transform.position = Meter_Position;
	}
}
