/*
 * Keeps one audio object alive across scene loads and plays fixed clips through it as one-shots,
 * so sounds can overlap. Other scripts reach it through the static instance field. Each play
 * method uses the legacy audio shortcut, so the object needs an AudioSource.
 */
using UnityEngine;

public class Audio_Controller : MonoBehaviour
{
	[System.NonSerialized] public static Audio_Controller Audio_Controller_Instance;
	public AudioClip Bite_Sound;
	public AudioClip Button_Sound;
	public AudioClip Thunder_Sound;
	public AudioClip Explosion_Sound;
	public AudioClip Penguin_Quack_Sound;
	public AudioClip Missile_Launch_Sound;
	public AudioClip Asteroid_Shatter_Sound;

	public void Play_Bite_Sound_Function()
	{
		audio.PlayOneShot(Bite_Sound);
	}

	public void Play_Button_Sound_Function()
	{
		audio.PlayOneShot(Button_Sound);
	}

	public void Play_Thunder_Sound_Function()
	{
		audio.PlayOneShot(Thunder_Sound);
	}

	public void Play_Explosion_Sound_Function()
	{
		audio.PlayOneShot(Explosion_Sound);
	}

	public void Penguin_Quack_Sound_Function()
	{
		audio.PlayOneShot(Penguin_Quack_Sound);
	}

	public void Play_Missile_Launch_Sound_Function()
	{
		audio.PlayOneShot(Missile_Launch_Sound);
	}

	public void Play_Asteroid_Shatter_Sound_Function()
	{
		audio.PlayOneShot(Asteroid_Shatter_Sound);
	}

	void Awake()
	{
		Construct_Audio_Controller_Function();
	}

	public void Construct_Audio_Controller_Function()
	{
		// The first instance registers itself and persists; a copy that arrives with a reloaded
		// scene finds the field already set and destroys itself.
		if(Audio_Controller_Instance == null)
		{
			DontDestroyOnLoad(gameObject);
			Audio_Controller_Instance = this;
		}
		else if(Audio_Controller_Instance != this) Destroy(gameObject);
	}
}
