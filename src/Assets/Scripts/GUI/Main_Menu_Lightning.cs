/*
 * Gives the main menu a lightning flash. Lightning_Strike is an instance field that starts true.
 * Once the splash screen flag is off, the texture jumps to full alpha with thunder. It then fades
 * at Alpha_Factor per second until hidden, and nothing here sets the flag again, so each instance
 * flashes once.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Main_Menu_Lightning : MonoBehaviour
{
	
	public float Alpha_Factor;
	public bool Lightning_Strike;
	
	public Main_Menu_Lightning ()
	{
		Alpha_Factor = 1;
		Lightning_Strike = true;
	}
	
	//Awake is always called before any Start functions
	public virtual void  Awake ()
	{
		Initialize_Alpha_Function ();
	}
	
	//Update is called once per frame
	public virtual void  Update ()
	{
		Lightning_Strike_Function ();
	}
	
	public virtual void  Initialize_Alpha_Function ()
	{
		Color Alpha_Color = guiTexture.color;
		Alpha_Color.a = 0;
		guiTexture.color = Alpha_Color;
		guiTexture.enabled = false;
	}
	
	public virtual void  Lightning_Strike_Function ()
	{
		// The flash waits for the splash screen to end, so it is not spent while the splash is
		// showing.
		if (!Splash_Screen_Timer.Splash_Screen && Lightning_Strike) {
			Color Alpha_Color = guiTexture.color;
			Alpha_Color.a = 1;
			guiTexture.color = Alpha_Color;
			guiTexture.enabled = true;
			Lightning_Strike = false;
			Audio_Controller.Audio_Controller_Instance.Play_Thunder_Sound_Function ();
		}
		if (guiTexture.enabled) {
			Color Fade_Color = guiTexture.color;
			Fade_Color.a = guiTexture.color.a - (Alpha_Factor * Time.deltaTime);
			guiTexture.color = Fade_Color;
			if (guiTexture.color.a <= 0) {
				guiTexture.enabled = false;
			}
		}
	}
}
