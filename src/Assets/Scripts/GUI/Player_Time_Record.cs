/*
 * Shows the saved best time once, in Awake, in the same mm:ss:cc form as the running timer after
 * "Record: ". It is not refreshed afterward.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Player_Time_Record : MonoBehaviour
{
	
	public int Minutes;
	public int Seconds;
	public int Centiseconds;
	public float Timer;
	public float Text_Scale_Factor;
	public string Time_String;
	
	public Player_Time_Record ()
	{
		Text_Scale_Factor = 0.04f;
	}
	
	//Awake is always called before any Start functions
	public virtual void  Awake ()
	{
		Text_Scale_Function ();
		Player_Time_Record_Function ();
	}
	
	public virtual void  Text_Scale_Function ()
	{
		guiText.fontSize = (int) (Screen.height * Text_Scale_Factor);
	}
	
	public virtual void  Player_Time_Record_Function ()
	{
		// Reads the shared Save_Load_Statistics instance, so that instance must exist before this
		// Awake; 61.25 seconds shows as Record: 01:01:25.
		Timer = Save_Load_Statistics.Save_Load_Statistics_Instance.Time_Record;
		Minutes = (int) (Timer / 60);
		Seconds = (int) (Timer % 60);
		Centiseconds = (int) (Timer * 100 % 100);
		Time_String = String.Format ("Record: " + "{0:00}:{1:00}:{2:00}", Minutes, Seconds, Centiseconds);
		guiText.text = Time_String;
	}
}
