/*
 * Shows the new record graphic whenever Player_Statistics.New_Record is set, clearing that flag so
 * the graphic is triggered once per record. After that it fades out and hides itself.
 */
using UnityEngine;
using System;

[System.Serializable]
public class New_Record_Text : MonoBehaviour
{
	
	public float Alpha_Factor;
	
	public New_Record_Text ()
	{
		Alpha_Factor = 0.4f;
	}
	
	//Awake is always called before any Start functions
	public virtual void  Awake ()
	{
		Initialize_Alpha_Function ();
	}
	
	//Update is called once per frame
	public virtual void  Update ()
	{
		New_Record_Text_Function ();
	}
	
	public virtual void  Initialize_Alpha_Function ()
	{
		Color Alpha_Color = guiTexture.color;
		Alpha_Color.a = 0;
		guiTexture.color = Alpha_Color;
		guiTexture.enabled = false;
	}
	
	public virtual void  New_Record_Text_Function ()
	{
		if (Player_Statistics.New_Record) {
			Color Alpha_Color = guiTexture.color;
			Alpha_Color.a = 1;
			guiTexture.color = Alpha_Color;
			guiTexture.enabled = true;
			// Clearing the shared flag makes each record start the graphic once.
			Player_Statistics.New_Record = false;
		}
		if (guiTexture.enabled) {
			Color Fade_Color = guiTexture.color;
			// At 0.4 per second the graphic fades over 2.5 seconds, and a new record during the
			// fade starts it again at full alpha.
			Fade_Color.a = guiTexture.color.a - (Alpha_Factor * Time.deltaTime);
			guiTexture.color = Fade_Color;
			if (guiTexture.color.a <= 0) {
				guiTexture.enabled = false;
			}
		}
	}
}
