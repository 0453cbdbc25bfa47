using UnityEngine;

public class Game_Over_Text : MonoBehaviour
{
	void Update()
	{
		Enable_Texture_Function();
	}

	public void Enable_Texture_Function()
	{
		bool Game_Over_True = true;

		if(Game_State.Game_Over != Game_Over_True) guiTexture.enabled = false;
		if(Game_State.Game_Over == Game_Over_True) guiTexture.enabled = true;
	}
}
