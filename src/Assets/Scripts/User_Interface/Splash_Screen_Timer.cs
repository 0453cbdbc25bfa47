/*
 * Hides the splash texture after six seconds, once per run; the static flag stays false
 * afterwards, so later loads hide it at once.
 */
using UnityEngine;
using System.Collections;

public class Splash_Screen_Timer : MonoBehaviour
{
	[System.NonSerialized] public static bool Splash_Screen = true;

	void Awake()
	{
		StartCoroutine(Splash_Screen_Timer_Function());
	}

	public IEnumerator Splash_Screen_Timer_Function()
	{
		if(Splash_Screen)
		{

			yield return new WaitForSeconds(6);
			Splash_Screen = false;
		}

		if(!Splash_Screen) guiTexture.enabled = false;
	}
}
