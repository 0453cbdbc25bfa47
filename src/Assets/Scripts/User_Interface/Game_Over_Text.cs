/*
 * Shows its GUI texture only while Game_State.Game_Over is set, checking the flag every frame.
 */
using UnityEngine;

public class Game_Over_Text : MonoBehaviour
{
	void Update()
	{
		Enable_Texture_Function();
	}

	public void Enable_Texture_Function()
	{
		if(!Game_State.Game_Over) guiTexture.enabled = false;
		if(Game_State.Game_Over) guiTexture.enabled = true;
	}
}
